#!/usr/bin/env bash
# 安装运行环境（Mono、Xvfb、libgdiplus、MariaDB、FTP服务器、中文字体文泉驿微米黑），启动MariaDB，建库建用户，载入db下的表结构，启动FTP服务器
set -e
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
apt-get update -qq
apt-get install -y -qq mono-complete xvfb xauth libgdiplus mariadb-server python3-pyftpdlib fonts-wqy-microhei >/dev/null
service mariadb start || (mysqld_safe >/dev/null 2>&1 & sleep 5)
# 主数据库eem；小程序的数据库eem_weixin（连接字符串weixin、Form1.lianjiexinxi）；设备数据库eem_shebei（连接字符串shebei、Form1.shebeilianjiexinxi）
mysql -uroot -e "CREATE USER IF NOT EXISTS 'eem'@'localhost' IDENTIFIED BY 'eem'; CREATE USER IF NOT EXISTS 'eem'@'127.0.0.1' IDENTIFIED BY 'eem';"
for db in eem eem_weixin eem_shebei; do
  mysql -uroot -e "CREATE DATABASE IF NOT EXISTS $db DEFAULT CHARACTER SET utf8mb4; GRANT ALL ON $db.* TO 'eem'@'localhost'; GRANT ALL ON $db.* TO 'eem'@'127.0.0.1';"
done
mysql -uroot --default-character-set=utf8mb4 eem < eem.sql
mysql -uroot --default-character-set=utf8mb4 eem_weixin < weixin.sql
mysql -uroot --default-character-set=utf8mb4 eem_shebei < shebei.sql
# FTP服务器（工作记录的文件）：127.0.0.1:2121，用户 eem/eem，目录 /srv/eemftp；已在运行就不再启动
mkdir -p /srv/eemftp
if ! (exec 3<>/dev/tcp/127.0.0.1/2121) 2>/dev/null; then
  nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -u eem -P eem -d /srv/eemftp >/tmp/eemftp.log 2>&1 &
  sleep 1
fi
