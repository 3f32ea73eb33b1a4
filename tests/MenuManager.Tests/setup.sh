# Sourced by test.sh: installs and starts the Firebird server, Xvfb and CUPS, and creates a fresh
# menu manager database from the schema that ships with the program (004_BraraTra/db/MenuManager.sql),
# for the user that 004_BraraTra/MenuManager.config names.
if ! command -v isql-fb >/dev/null || ! command -v Xvfb >/dev/null || ! command -v cupsd >/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq \
    firebird3.0-server firebird3.0-utils xvfb xauth libgdiplus mono-devel cups cups-client >/dev/null || return 1
fi
pidof cupsd >/dev/null || /usr/sbin/cupsd || return 1
pidof fbguard >/dev/null || /etc/init.d/firebird3.0 start >/dev/null || return 1
for i in 1 2 3 4 5 6 7 8 9 10; do (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 1; done
. /etc/firebird/3.0/SYSDBA.password
fdb=/var/lib/firebird/3.0/data/menumanager.fdb
rm -f "$fdb"
isql-fb -q -user SYSDBA -password "$ISC_PASSWORD" >/dev/null <<SQL || return 1
CREATE DATABASE '127.0.0.1:$fdb' DEFAULT CHARACTER SET UTF8;
CREATE OR ALTER USER MENUMANAGER PASSWORD 'menumanager';
COMMIT;
SQL
isql-fb -q -b -user SYSDBA -password "$ISC_PASSWORD" -i "$(dirname "${BASH_SOURCE[0]}")/../../004_BraraTra/db/MenuManager.sql" "127.0.0.1:$fdb" || return 1
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:99
  sleep 1
fi
