#!/usr/bin/env bash
# Lays out GAME_FOLDER from the build (the launcher, the stand-ins, an empty COMMAND.CON for
# DOSBoxLauncher.sciAudio) and starts the launcher there. A dosbox.conf already in GAME_FOLDER is
# left as it is.
# Usage: bash run-launcher.sh DOSBoxLauncher|DOSBoxLauncher.sciAudio GAME_FOLDER
set -eu
top=$(cd "$(dirname "$0")" && pwd)
bin=bin/Debug/net48
mkdir -p "$2/DOSBox"
cp "$top/$1/$bin/DOSBoxLauncher.exe" "$2/"
cp "$top/stubs/DOSBox/$bin/dosbox.exe" "$2/DOSBox/"
if [ "$1" = DOSBoxLauncher.sciAudio ]; then
  mkdir -p "$2/sciAudio"
  cp "$top/stubs/sciAudio/$bin/sciAudio.exe" "$2/sciAudio/"
  : > "$2/sciAudio/COMMAND.CON"
fi
cd "$2" && MONO_IOMAP=all mono DOSBoxLauncher.exe
