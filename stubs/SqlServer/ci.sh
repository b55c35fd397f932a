#!/bin/bash
# Readies the SQL Server stand-in for the tests and examples: installs and starts PostgreSQL, loads
# the databases' schema and seed (OMS, ETM2, HistoricalEngine, DEMO-ETRADE), starts the stand-in on
# 127.0.0.1,14330 in the background and writes ConnectionDLL's settings files into
# ${TMPDIR:-/tmp}/SqlServer/Bin (through ConnectionDLL's own SetConnectionSettings). Needs dotnet and mono.
set -euo pipefail
cd "$(dirname "$0")/../.."
export DEBIAN_FRONTEND=noninteractive
PORT=14330 USER_NAME=sa PASSWORD=Stand-in-14330
DIR="${TMPDIR:-/tmp}/SqlServer"
command -v pg_ctlcluster >/dev/null 2>&1 || apt-get install -y -qq postgresql >/dev/null
service postgresql start >/dev/null
until su postgres -c "pg_isready -q"; do sleep 1; done
su postgres -c "psql -q" <<'SQL'
DO $$ BEGIN CREATE ROLE sqlserver LOGIN SUPERUSER PASSWORD 'sqlserver'; EXCEPTION WHEN duplicate_object THEN NULL; END $$;
SQL
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q
dotnet build examples/GenericCoreDLL/GenericCoreExample.csproj -nologo -v q
STANDIN="dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll"
$STANDIN load OMS GenericCoreDLL/sql/OMS.sql windowsGenericServerDLL/sql/OMS.sql GenericCoreDLL/sql/OMS.seed.sql windowsGenericServerDLL/sql/OMS.seed.sql
$STANDIN load ETM2 GenericCoreDLL/sql/ETM2.sql windowsGenericServerDLL/sql/ETM2.sql GenericCoreDLL/sql/ETM2.seed.sql windowsGenericServerDLL/sql/ETM2.seed.sql
$STANDIN load HistoricalEngine windowsGenericServerDLL/sql/HistoricalEngine.sql windowsGenericServerDLL/sql/HistoricalEngine.seed.sql
$STANDIN load DEMO-ETRADE ConnectionClassDLL/sql/DEMO-ETRADE.sql
mkdir -p "$DIR/Bin"
if [ -f "$DIR/stand-in.pid" ]; then kill "$(cat "$DIR/stand-in.pid")" 2>/dev/null || true; fi
nohup $STANDIN serve --port $PORT --user $USER_NAME --password $PASSWORD >"$DIR/stand-in.log" 2>&1 &
echo $! >"$DIR/stand-in.pid"
until (echo >/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; do sleep 1; done
MONO_IOMAP=all mono examples/GenericCoreDLL/bin/Debug/net48/GenericCoreExample.exe settings "$DIR/Bin" 127.0.0.1,$PORT $USER_NAME $PASSWORD
