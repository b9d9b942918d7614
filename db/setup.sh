#!/usr/bin/env bash
# Starts MariaDB on 127.0.0.1 when it is not running, creates a database (default: summit) and
# its user, and loads its schema: db/<database>.sql, the "_test" suffix aside (summit_test takes
# db/summit.sql, codegenerator takes db/codegenerator.sql). Usage: db/setup.sh [database] [fresh]
# "fresh" drops the database first (the tests use it for a database of their own).
set -euo pipefail
db=${1:-summit}
here=$(cd "$(dirname "$0")" && pwd)
if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mysql_install_db --user=mysql >/dev/null
  (mysqld_safe --bind-address=127.0.0.1 >/dev/null 2>&1 &)
  for _ in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
[ "${2:-}" = fresh ] && mysql -e "DROP DATABASE IF EXISTS \`$db\`"
mysql -e "CREATE DATABASE IF NOT EXISTS \`$db\` CHARACTER SET utf8mb4;
  CREATE USER IF NOT EXISTS 'summit'@'localhost' IDENTIFIED BY 'summit';
  CREATE USER IF NOT EXISTS 'summit'@'127.0.0.1' IDENTIFIED BY 'summit';
  GRANT ALL ON \`$db\`.* TO 'summit'@'localhost';
  GRANT ALL ON \`$db\`.* TO 'summit'@'127.0.0.1';"
mysql "$db" < "$here/${db%_test}.sql"
