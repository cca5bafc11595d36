-- Sample book database: made-up text rows, topics and the pages each topic is on.
CREATE TABLE bi19 (bi191 INTEGER PRIMARY KEY, bi192 TEXT, bi193 INTEGER, bi194 TEXT);
CREATE TABLE mi72 (mi721 INTEGER PRIMARY KEY, mi722 TEXT);
CREATE TABLE si92 (si921 INTEGER PRIMARY KEY, si922 INTEGER, bi193 INTEGER, mi721 INTEGER);

INSERT INTO mi72 VALUES (1, 'تمہید');
INSERT INTO mi72 VALUES (2, 'خلاصہ');
INSERT INTO si92 VALUES (1, 5, 1, 1);
INSERT INTO si92 VALUES (2, 6, 2, 2);

INSERT INTO bi19 VALUES (1, 'تمہید', 1, '5');
INSERT INTO bi19 VALUES (2, 'رسالے کی نمونہ تمہید۔', 1, '2');
INSERT INTO bi19 VALUES (3, 'خلاصہ', 2, '5');
INSERT INTO bi19 VALUES (4, 'رسالے کا نمونہ خلاصہ۔', 2, '2');
INSERT INTO bi19 VALUES (5, 'Vol3 sample', 0, 'Q2FscmluaWE3');
