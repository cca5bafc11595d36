-- Sample book database: made-up text rows, topics and the pages each topic is on.
-- Text types: 1 Arabic, 2 Urdu, 3 Takhreej, 4 Hashiya, 5 Heading, 6 Quraan.
CREATE TABLE bi19 (bi191 INTEGER PRIMARY KEY, bi192 TEXT, bi193 INTEGER, bi194 TEXT);
CREATE TABLE mi72 (mi721 INTEGER PRIMARY KEY, mi722 TEXT);
CREATE TABLE si92 (si921 INTEGER PRIMARY KEY, si922 INTEGER, bi193 INTEGER, mi721 INTEGER);

INSERT INTO mi72 VALUES (1, 'باب نماز');
INSERT INTO mi72 VALUES (2, 'باب زکوۃ');
INSERT INTO mi72 VALUES (3, 'باب روزہ');
-- Topic 2 spans pages 2 and 3.
INSERT INTO si92 VALUES (1, 11, 1, 1);
INSERT INTO si92 VALUES (2, 12, 2, 2);
INSERT INTO si92 VALUES (3, 13, 3, 2);
INSERT INTO si92 VALUES (4, 14, 4, 3);

INSERT INTO bi19 VALUES (1, 'باب نماز', 1, '5');
INSERT INTO bi19 VALUES (2, 'نماز کے بارے میں ایک نمونہ سوال۔', 1, '2');
INSERT INTO bi19 VALUES (3, 'هذا نص عربي للتجربة', 1, '1');
INSERT INTO bi19 VALUES (4, 'نص تجريبي بين القوسين', 1, '6');
INSERT INTO bi19 VALUES (5, 'باب زکوۃ', 2, '5');
INSERT INTO bi19 VALUES (6, 'زکوۃ کے بارے میں نمونہ جواب کا پہلا حصہ۔', 2, '2');
INSERT INTO bi19 VALUES (7, 'تخریج: نمونہ حوالہ نمبر ایک', 2, '3');
INSERT INTO bi19 VALUES (8, 'جواب کا دوسرا حصہ، اگلے صفحے پر۔', 3, '2');
INSERT INTO bi19 VALUES (9, 'حاشیہ: نمونہ وضاحت', 3, '4');
INSERT INTO bi19 VALUES (10, 'باب روزہ', 4, '5');
INSERT INTO bi19 VALUES (11, 'روزہ اور نماز کا نمونہ ذکر، جو یہاں صرف جانچ کے لئے لکھا گیا ایک لمبا جملہ ہے۔', 4, '2');
INSERT INTO bi19 VALUES (12, 'Note: the writer''s remark.', 4, '4');
-- The row whose type is EncodeString(Calrinia7), read by clsBookViewer.SelectSecurityData.
INSERT INTO bi19 VALUES (13, 'Vol1 sample', 0, 'Q2FscmluaWE3');
