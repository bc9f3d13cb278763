#!/usr/bin/env bash
# Stand-in for the SQL Server instance (see SqlDatabase.cs): starts MariaDB on 127.0.0.1:3306 with
# SQL Server's case-insensitive table names, creates database SA and its user, and loads
# src/Database/SA.sql. Does nothing when the server is already up.
set -e
root=$(cd "$(dirname "$0")/../.." && pwd)
data=${SA_DATADIR:-/tmp/sa-mariadb}
sql="mariadb --socket=$data/sock"
if mariadb-admin --socket="$data/sock" ping >/dev/null 2>&1; then exit 0; fi
[ -d "$data/mysql" ] || mariadb-install-db --user=root --datadir="$data" --lower-case-table-names=1 >/dev/null
mariadbd --user=root --datadir="$data" --socket="$data/sock" --port=3306 --bind-address=127.0.0.1 \
  --lower-case-table-names=1 >"$data.log" 2>&1 &
for _ in $(seq 60); do mariadb-admin --socket="$data/sock" ping >/dev/null 2>&1 && break; sleep 1; done
$sql -e "CREATE DATABASE IF NOT EXISTS SA;
  CREATE USER IF NOT EXISTS 'sa'@'localhost' IDENTIFIED BY 'sapass';
  CREATE USER IF NOT EXISTS 'sa'@'127.0.0.1' IDENTIFIED BY 'sapass';
  GRANT ALL ON SA.* TO 'sa'@'localhost';
  GRANT ALL ON SA.* TO 'sa'@'127.0.0.1';"
$sql SA <"$root/src/Database/SA.sql"
