#!/usr/bin/env bash
# Starts a local MariaDB server for the tests and the example, on a Unix socket only, with an empty
# sql_mode (the given INSERTs put '' into auto-increment ids, as older MySQL servers allowed),
# then creates the database and its user and loads the schema. Does nothing to start when it already runs.
set -eu
cd "$(dirname "$0")/.."
dir=${DB_DIR:-/tmp/notariusz-db}
sock="$dir/mysqld.sock"
if ! mariadb-admin --no-defaults --socket="$sock" -u "$(id -un)" ping >/dev/null 2>&1; then
  rm -rf "$dir"
  mkdir -p "$dir"
  mariadb-install-db --no-defaults --datadir="$dir/data" --user="$(id -un)" >"$dir/install.log"
  mariadbd --no-defaults --datadir="$dir/data" --socket="$sock" --skip-networking --user="$(id -un)" \
    --pid-file="$dir/mysqld.pid" --sql-mode='' >"$dir/server.log" 2>&1 &
  for _ in $(seq 60); do
    mariadb-admin --no-defaults --socket="$sock" -u "$(id -un)" ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
mariadb --no-defaults --socket="$sock" -u "$(id -un)" <<'SQL'
CREATE DATABASE IF NOT EXISTS notariusz CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'notariusz'@'localhost' IDENTIFIED BY 'notariusz';
GRANT ALL ON notariusz.* TO 'notariusz'@'localhost';
SQL
mariadb --no-defaults --socket="$sock" -u "$(id -un)" notariusz <src/DataBase/schema.sql
