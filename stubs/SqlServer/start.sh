#!/bin/bash
# Starts the SQL Server stand-in: MariaDB (Debian mariadb-server) from a fresh data folder under .run/,
# loads database/*.sql, creates the database user, then builds and starts the TDS stand-in
# (stubs/SqlServer) in the background and waits until it accepts connections.
# Idempotent: if the stand-in already answers, nothing is done; if MariaDB already runs, it is kept.
# Ports come from stubs/SqlServer/settings.json. Run by .ci/run and the program start commands.
# Then it starts the stand-ins for the outside web services and mail server (stubs/Services, ports in its
# settings.json) the same way, unless they already answer. First it starts the printer stand-in
# (stubs/Printer/start.sh).
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
ROOT=$(cd "$HERE/../.." && pwd)
RUN=$ROOT/.run
PORT=$(grep -o '"Port": *[0-9]*' "$HERE/settings.json" | grep -o '[0-9]*$')
MYPORT=$(grep -o '"MariaDbPort": *[0-9]*' "$HERE/settings.json" | grep -o '[0-9]*$')
SOCK=$RUN/mariadb.sock
DB_USER=albeno
DB_PASSWORD=albeno

SERVICES=$ROOT/stubs/Services
SPORT=$(grep -o '"HttpPort": *[0-9]*' "$SERVICES/settings.json" | grep -o '[0-9]*$')

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

bash "$ROOT/stubs/Printer/start.sh" || echo "printer stand-in not started (printing tests will fail)" >&2

start_services() {
    listening "$SPORT" && return 0
    dotnet build "$SERVICES/Services.csproj" -c Release -o "$RUN/services" -nologo -v q > "$RUN/services-build.log" 2>&1 \
        || { cat "$RUN/services-build.log" >&2; return 1; }
    nohup dotnet "$RUN/services/ServicesStandIn.dll" "$SERVICES/settings.json" > "$RUN/services.log" 2>&1 9>&- &
    echo $! > "$RUN/services.pid"
    for i in $(seq 1 60); do listening "$SPORT" && return 0; sleep 0.5; done
    echo "Services stand-in did not start, see $RUN/services.log" >&2
    return 1
}

if listening "$PORT" && listening "$SPORT"; then exit 0; fi
mkdir -p "$RUN"
exec 9> "$RUN/start.lock"
flock 9
if listening "$PORT"; then start_services; exit; fi

if ! listening "$MYPORT"; then
    rm -rf "$RUN/mariadb"
    mariadb-install-db --no-defaults --user=root --datadir="$RUN/mariadb" --auth-root-authentication-method=socket \
        --skip-test-db > "$RUN/mariadb-install.log" 2>&1
    nohup /usr/sbin/mariadbd --no-defaults --user=root --datadir="$RUN/mariadb" --socket="$SOCK" \
        --port="$MYPORT" --bind-address=127.0.0.1 --lower-case-table-names=1 --sql-mode=MSSQL \
        --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
        --pid-file="$RUN/mariadb.pid" --log-error="$RUN/mariadb.err" > /dev/null 2>&1 9>&- &
    for i in $(seq 1 60); do listening "$MYPORT" && break; sleep 0.5; done
    listening "$MYPORT" || { echo "MariaDB did not start, see $RUN/mariadb.err" >&2; exit 1; }
    for f in "$ROOT"/database/*.sql; do
        mariadb --socket="$SOCK" -u root --default-character-set=utf8mb4 < "$f" \
            || { echo "loading $f failed" >&2; exit 1; }
    done
    mariadb --socket="$SOCK" -u root <<SQL
CREATE USER IF NOT EXISTS '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PASSWORD';
CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASSWORD';
GRANT ALL PRIVILEGES ON *.* TO '$DB_USER'@'127.0.0.1';
GRANT ALL PRIVILEGES ON *.* TO '$DB_USER'@'localhost';
SQL
fi

dotnet build "$HERE/SqlServer.csproj" -c Release -o "$RUN/sqlserver" -nologo -v q > "$RUN/sqlserver-build.log" 2>&1 \
    || { cat "$RUN/sqlserver-build.log" >&2; exit 1; }
nohup dotnet "$RUN/sqlserver/SqlServerStandIn.dll" "$HERE/settings.json" > "$RUN/sqlserver.log" 2>&1 9>&- &
echo $! > "$RUN/sqlserver.pid"
for i in $(seq 1 60); do listening "$PORT" && { start_services; exit; }; sleep 0.5; done
echo "SQL Server stand-in did not start, see $RUN/sqlserver.log" >&2
exit 1
