#!/bin/bash
# Installs MariaDB if missing, starts it if it isn't running, and creates database Healthcare afresh.
set -e
cd "$(dirname "$0")"
if [ ! -x /usr/sbin/mariadbd ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  setsid /usr/sbin/mariadbd --user=mysql >/tmp/mariadbd.log 2>&1 < /dev/null &
  for i in $(seq 60); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -e "DROP DATABASE IF EXISTS Healthcare; CREATE DATABASE Healthcare"
mariadb Healthcare < src/App_Data/Healthcare.sql
