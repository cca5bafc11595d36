-- Sample book database: made-up text rows, topics and the pages each topic is on.
CREATE TABLE bi19 (bi191 INTEGER PRIMARY KEY, bi192 TEXT, bi193 INTEGER, bi194 TEXT);
CREATE TABLE mi72 (mi721 INTEGER PRIMARY KEY, mi722 TEXT);
CREATE TABLE si92 (si921 INTEGER PRIMARY KEY, si922 INTEGER, bi193 INTEGER, mi721 INTEGER);

INSERT INTO mi72 VALUES (1, 'نماز کا وقت');
INSERT INTO mi72 VALUES (2, 'زکوۃ کا نصاب');
INSERT INTO mi72 VALUES (3, 'The writer''s note');
INSERT INTO si92 VALUES (1, 21, 1, 1);
INSERT INTO si92 VALUES (2, 22, 2, 2);
INSERT INTO si92 VALUES (3, 23, 3, 3);

INSERT INTO bi19 VALUES (1, 'نماز کا وقت', 1, '5');
INSERT INTO bi19 VALUES (2, 'نماز کے وقت کا نمونہ بیان۔', 1, '2');
INSERT INTO bi19 VALUES (3, 'زکوۃ کا نصاب', 2, '5');
INSERT INTO bi19 VALUES (4, 'زکوۃ کے نصاب کا نمونہ بیان۔', 2, '2');
INSERT INTO bi19 VALUES (5, 'نص عربي آخر للتجربة', 2, '1');
INSERT INTO bi19 VALUES (6, 'The writer''s note', 3, '5');
INSERT INTO bi19 VALUES (7, 'A short made-up note.', 3, '2');
INSERT INTO bi19 VALUES (8, 'Vol2 sample', 0, 'Q2FscmluaWE3');
