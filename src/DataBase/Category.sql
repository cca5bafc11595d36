-- Sample category database: made-up categories, authors and books. Built into DataBase/Category.mdb.
CREATE TABLE q30 (q301 INTEGER PRIMARY KEY, q302 TEXT, q303 TEXT);
CREATE TABLE m26 (m261 INTEGER PRIMARY KEY, m262 TEXT, m263 TEXT);
CREATE TABLE a25 (a251 INTEGER PRIMARY KEY, a252 TEXT, a253 TEXT, a254 TEXT, q301 INTEGER, m261 INTEGER);
-- The font and colour settings, in the column order clsBookFontColor.SaveFontColor inserts them.
CREATE TABLE [63] ([00] BIT,
  [11] TEXT, [12] TEXT, [13] TEXT, [14] TEXT, [21] TEXT, [22] TEXT, [23] TEXT, [24] TEXT,
  [31] TEXT, [32] TEXT, [33] TEXT, [34] TEXT, [41] TEXT, [42] TEXT, [43] TEXT, [44] TEXT,
  [51] TEXT, [52] TEXT, [53] TEXT, [54] TEXT, [61] TEXT, [62] TEXT, [63] TEXT, [64] TEXT);

INSERT INTO q30 VALUES (1, 'احکام', 'Sample category of rulings');
INSERT INTO q30 VALUES (2, 'رسائل', 'Sample category of treatises');
INSERT INTO m26 VALUES (1, 'مصنف اول', 'Sample author one');
INSERT INTO m26 VALUES (2, 'مصنف دوم', 'Sample author two');
INSERT INTO a25 VALUES (1, 'جلد 1', 'Sample volume one', 'Vol1.mdb', 1, 1);
INSERT INTO a25 VALUES (2, 'جلد 2', 'Sample volume two', 'Vol2.mdb', 1, 1);
INSERT INTO a25 VALUES (3, 'رسالہ', 'Sample treatise', 'Vol3.mdb', 2, 2);
