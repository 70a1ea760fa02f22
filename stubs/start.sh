#!/usr/bin/env bash
# Startet, was Programm und Tests auf diesem Rechner brauchen: MariaDB mit der Datenbank des WePl,
# den Mail-Stellvertreter (Port 8089) und den FTP-Server der Updates (Port 21). Was schon läuft, bleibt.
set -euo pipefail
cd "$(dirname "$0")/.."

mariadb -u root -e "SELECT 1" >/dev/null 2>&1 || service mariadb start || service mysql start
mariadb -u root < db/wepl.sql

dotnet build stubs/MailService/MailService.csproj -v q -nologo
dotnet build stubs/Torvovio.Updater/Torvovio.Updater.csproj -v q -nologo

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

if ! listening 8089; then
  nohup mono stubs/MailService/bin/Debug/net48/MailService.exe /tmp/wepl-mailbox.txt >/tmp/wepl-mailservice.log 2>&1 &
fi
if ! listening 21; then
  nohup sh stubs/ftp/start.sh stubs/Torvovio.Updater/bin/Debug/net48/Torvovio.Updater.exe >/tmp/wepl-ftp.log 2>&1 &
fi
for port in 8089 21; do
  for i in $(seq 50); do listening $port && break; sleep 0.2; done
  listening $port || { echo "Dienst auf Port $port startet nicht"; exit 1; }
done
