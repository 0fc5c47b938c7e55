#!/bin/bash
# Starts the program as a user would: builds it, starts the stand-in SQL Server (stubs/SqlServer)
# on 127.0.0.1:14333 with its database in .run/, then opens the LOGIN window under the current
# display, or under Xvfb when there is none. The working folder .run/ holds C:\TMSOFTWAREREPORTS\
# as the program's Windows paths name it.
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
RUN="$ROOT/.run"
dotnet build "$ROOT/TRANSPORTMANAGEMENTSOFTWARE.slnx" -v q -nologo
mkdir -p "$RUN"
cd "$RUN"
for f in "$ROOT"/TMSOFTWAREREPORTS/*; do ln -sf "$f" "C:\\TMSOFTWAREREPORTS\\$(basename "$f")"; done
dotnet "$ROOT"/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port 14333 --db "$RUN/TRANSPORTMANAGEMENTSOFTWARE.db" --schema "$ROOT/db" > "$RUN/sqlserver.log" 2>&1 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
until grep -q listening "$RUN/sqlserver.log" 2>/dev/null; do sleep 0.2; kill -0 $SERVER || exit 1; done
# Dates day first with a slash (dd/MM/yyyy), as the code's date texts and pickers assume.
export LANG=en_GB.UTF-8
export TMS_PRINTER_DIR="${TMS_PRINTER_DIR:-$RUN/printer}" TMS_EXCEL_DIR="${TMS_EXCEL_DIR:-$RUN/excel}"
EXE="$ROOT/src/bin/Debug/net48/TRANSPORTMANAGEMENTSOFTWARE.exe"
if [ -n "$DISPLAY" ]; then mono "$EXE"; else xvfb-run -a mono "$EXE"; fi
