#!/usr/bin/env bash
# 安装运行环境（Mono、Xvfb、libgdiplus、MariaDB、FTP服务器），启动MariaDB，建库建用户，载入db/eem.sql
set -e
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
apt-get update -qq
apt-get install -y -qq mono-complete xvfb xauth libgdiplus mariadb-server python3-pyftpdlib >/dev/null
service mariadb start || (mysqld_safe >/dev/null 2>&1 & sleep 5)
mysql -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS eem DEFAULT CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'eem'@'localhost' IDENTIFIED BY 'eem';
CREATE USER IF NOT EXISTS 'eem'@'127.0.0.1' IDENTIFIED BY 'eem';
GRANT ALL ON eem.* TO 'eem'@'localhost';
GRANT ALL ON eem.* TO 'eem'@'127.0.0.1';
SQL
mysql -uroot --default-character-set=utf8mb4 eem < eem.sql
