#!/usr/bin/env bash
# Запускает MariaDB (если она не запущена), создает базу puzzle и пользователя, загружает схему
# и картинки-образцы из db/pictures (имя_высота.png).
set -e
cd "$(dirname "$0")"
if ! mariadb-admin ping --silent 2>/dev/null; then
	service mariadb start >/dev/null
fi
mariadb <<SQL
CREATE DATABASE IF NOT EXISTS puzzle CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'puzzle'@'localhost' IDENTIFIED BY 'puzzle';
GRANT ALL PRIVILEGES ON puzzle.* TO 'puzzle'@'localhost';
SQL
mariadb puzzle < schema.sql
# картинка: форма, тип, сложность, ширина
while read -r name form type difficulty width; do
	hex=$(od -An -v -tx1 "pictures/$name.png" | tr -d ' \n')
	echo "INSERT IGNORE INTO Natural_landscape VALUES ('$name', 0x$hex, '$form', '$type', $difficulty, $width);"
done <<LIST | mariadb puzzle
lake_400 Pu Fi 1 400
forest_400 Sq Fi 2 400
sunset_400 Tr Ta 3 400
LIST
