#!/usr/bin/env bash
# Installs Debian's Firebird 3 server if missing, starts it if nothing listens on 3050,
# and creates the database that src/MigrationTools/App.config names if it doesn't exist.
set -e
if ! command -v isql-fb >/dev/null; then
    echo 'firebird3.0-server shared/firebird/sysdba_password/first_install password masterkey' | debconf-set-selections
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq firebird3.0-server >/dev/null
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; then
    mkdir -p /var/run/firebird3.0 && chown firebird:firebird /var/run/firebird3.0
    start-stop-daemon --start --background --make-pidfile --pidfile /tmp/firebird.pid --chuid firebird --exec /usr/sbin/firebird
    for i in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 1; done
fi
db=$(sed -n 's/.*Database=\([^;]*\);.*/\1/p' "$(dirname "$0")/src/MigrationTools/App.config")
[ -f "$db" ] || echo "CREATE DATABASE 'localhost:$db' USER 'SYSDBA' PASSWORD 'masterkey' DEFAULT CHARACTER SET UTF8;" | isql-fb -q
