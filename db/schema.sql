-- таблицы категорий (имя таблицы - тема картинок) и рейтинга
CREATE TABLE IF NOT EXISTS Natural_landscape (
	name VARCHAR(100) PRIMARY KEY,
	image LONGBLOB,
	form CHAR(2),
	type CHAR(2),
	difficulty TINYINT,
	width INT
);
CREATE TABLE IF NOT EXISTS AVAITO LIKE Natural_landscape;
CREATE TABLE IF NOT EXISTS rating (
	picture VARCHAR(100),
	score BIGINT
);
