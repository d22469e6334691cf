#!/bin/bash
# Arranca el sitio (puerto 38534) con los sustitutos de SQL Server y del correo. Uso: ./start.sh [filas.sql ...]
cd "$(dirname "$0")"
trap 'kill $(jobs -p)' EXIT
trap exit INT TERM
python3 stubs/sqlserver.py src/App_Data/NOMDB.sql "$@" &
python3 -u -m smtpd -n -c DebuggingServer 127.0.0.1:2525 &
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf &
wait
