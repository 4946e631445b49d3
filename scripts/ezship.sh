#!/usr/bin/env bash
# Usage: scripts/ezship.sh test | start
# Installs what is missing, starts MariaDB and CUPS, loads the schema, makes the CUPS PDF printer
# the default, builds, then runs the tests or starts the program.
set -e
cd "$(dirname "$0")/.."

need=""
for p in mono-complete xvfb mariadb-server cups printer-driver-cups-pdf poppler-utils; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi

service mariadb start >/dev/null
for db in ezship ezship_test; do
  mysql -uroot -e "CREATE DATABASE IF NOT EXISTS $db;
    CREATE USER IF NOT EXISTS 'ezship'@'localhost' IDENTIFIED BY 'ezship';
    CREATE USER IF NOT EXISTS 'ezship'@'127.0.0.1' IDENTIFIED BY 'ezship';
    GRANT ALL ON $db.* TO 'ezship'@'localhost';
    GRANT ALL ON $db.* TO 'ezship'@'127.0.0.1';"
  mysql -uroot $db < src/EzShip/schema.sql
done

service cups start >/dev/null
for i in $(seq 30); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF

export MONO_IOMAP=all
case "$1" in
  test)
    dotnet build tests/EzShip.Tests -v q -nologo -o /opt/ezship-tests
    packages=$(dotnet nuget locals global-packages -l | sed "s/^global-packages: //")
    cp "$packages"/xunit.runner.console/2.9.3/tools/net472/* /opt/ezship-tests/
    xvfb-run -a mono /opt/ezship-tests/xunit.console.exe /opt/ezship-tests/EzShip.Tests.dll -noshadow -parallel none
    ;;
  start)
    dotnet build src/EzShip -v q -nologo -o /opt/ezship
    if [ -n "$DISPLAY" ]; then
      mono /opt/ezship/EzShip.exe
    else
      xvfb-run -a mono /opt/ezship/EzShip.exe
    fi
    ;;
  *)
    echo "usage: $0 test | start" >&2
    exit 2
    ;;
esac
