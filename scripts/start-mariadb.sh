#!/usr/bin/env bash
# Starts Debian's MariaDB on 127.0.0.1:3306 (no systemd) unless it already runs, gives root the
# password the ORMTest window connects with, and (re)loads the schema webdataopsserver with its seed rows.
# Table names are case-insensitive, as the ORMTest window writes both Test and test.
# Run as root after `apt-get install mariadb-server`; safe to run again.
cd "$(dirname "$0")/.."
password='<password>'
schema=CALRIRO.Data.MySQL/webdataopsserver.sql

if ! mysqladmin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql --datadir=/var/lib/mysql >/dev/null || exit 1
  setsid mariadbd --user=mysql --bind-address=127.0.0.1 --port=3306 --lower-case-table-names=1 >/var/log/mariadb-start.log 2>&1 < /dev/null &
  for i in $(seq 60); do
    mysqladmin ping --silent >/dev/null 2>&1 && break
    sleep 1
  done
  mysqladmin ping --silent >/dev/null 2>&1 || { echo "MariaDB did not start, see /var/log/mariadb-start.log" >&2; exit 1; }
fi

# root over the socket (fresh install) or with the password (already set)
if mariadb -uroot -e 'select 1' >/dev/null 2>&1; then
  client=(mariadb -uroot)
elif mariadb -uroot -p"$password" -e 'select 1' >/dev/null 2>&1; then
  client=(mariadb -uroot -p"$password")
else
  echo "cannot log in to MariaDB as root" >&2; exit 1
fi

"${client[@]}" <<SQL || exit 1
ALTER USER 'root'@'localhost' IDENTIFIED VIA mysql_native_password USING PASSWORD('$password') OR unix_socket;
CREATE USER IF NOT EXISTS 'root'@'127.0.0.1' IDENTIFIED BY '$password';
ALTER USER 'root'@'127.0.0.1' IDENTIFIED BY '$password';
GRANT ALL PRIVILEGES ON *.* TO 'root'@'127.0.0.1' WITH GRANT OPTION;
FLUSH PRIVILEGES;
-- MySql.Data 6.9 cannot read the NULL ids SHOW COLLATION lists for the uca1400 collations
SET GLOBAL old_mode = 'UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS';
SQL

"${client[@]}" < "$schema" || exit 1
mariadb -uroot -p"$password" -h127.0.0.1 -P3306 webdataopsserver -e 'select count(*) from Test' >/dev/null || exit 1
echo "MariaDB runs on 127.0.0.1:3306, database webdataopsserver loaded"
