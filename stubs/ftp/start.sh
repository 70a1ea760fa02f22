#!/bin/sh
# FTP-Server der Updates (Form1.CheckForUpdate): kein Stellvertreter, sondern Debians python3-pyftpdlib,
# auf Port 21 dieses Rechners (App.config: Server), Benutzer wepl / wepl (FtpUser / FtpPassword).
# Das Wurzelverzeichnis hält die Dateien der Updates und den Updater, den das Programm immer mit lädt.
# Aufruf: stubs/ftp/start.sh <Torvovio.Updater.exe> [Wurzelverzeichnis, Voreinstellung /srv/wepl-updates]
ROOT="${2:-/srv/wepl-updates}"
mkdir -p "$ROOT" && cp "$1" "$ROOT/" || exit 1
exec /usr/bin/python3 -m pyftpdlib -p 21 -u wepl -P wepl -d "$ROOT"
