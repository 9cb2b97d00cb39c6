-- Stand-in for a site's Config/Default/Editor.mdb, the host application's stock lists. The build
-- makes it into Config/Default/Editor.mdb. List 12 is found here only.
CREATE TABLE LIST (ID INT PRIMARY KEY, NAME VARCHAR(64), GR_LIST INT, DLG_ID INT, GROUPS VARCHAR(64), LIVE BIT NOT NULL DEFAULT 0, NAME_FRA VARCHAR(64));
INSERT INTO LIST VALUES (10, 'Countries', 1, 5, 'ALL', 1, 'Pays');
INSERT INTO LIST VALUES (11, 'Regions', 1, 6, 'ALL', 1, 'Régions');
INSERT INTO LIST VALUES (12, 'Delivery routes', 3, 7, 'SALES', 1, 'Tournées');

CREATE TABLE LIST_LIST (ID INT PRIMARY KEY, NAME VARCHAR(64));
INSERT INTO LIST_LIST VALUES (1, 'Geography');
INSERT INTO LIST_LIST VALUES (3, 'Logistics');
