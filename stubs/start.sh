#!/usr/bin/env bash
# Starts the stand-in download server on stubs/repository and the installer pointed at it;
# stops the server when the window closes. Files are installed below the current folder.
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
dotnet build "$stubs/../src" -c Stub -p:AppConfig="$stubs/App.config"
python3 "$stubs/download_server.py" 8765 "$stubs/repository" &
trap 'kill $!' EXIT
mono "$stubs/../src/bin/Stub/net48/UMLight_Installer.exe"
