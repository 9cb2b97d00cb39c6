-- Stand-in for a site's Config/Database.mdb, the host application's data: only TABLES, whose
-- RECORDS the wizard sets. The build makes it into Config/Database.mdb beside DrareNix.exe.
CREATE TABLE TABLES (ID INT PRIMARY KEY, RECORDS INT);
INSERT INTO TABLES VALUES (20, 1);
INSERT INTO TABLES VALUES (21, 1);
INSERT INTO TABLES VALUES (22, 500);
