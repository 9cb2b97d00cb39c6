-- DB_Wizard.mdb: the wizard's own data. The build makes it into DB_Wizard.mdb beside DrareNix.exe.
-- T_PROPERTIES names the properties a site can show, hide or size.
CREATE TABLE T_PROPERTIES (REF INT PRIMARY KEY, DESCR VARCHAR(255), POPUP VARCHAR(255));
INSERT INTO T_PROPERTIES VALUES (1, 'Second address', 'Shows the second address of a client.');
INSERT INTO T_PROPERTIES VALUES (2, 'Fax number', 'Shows the fax number of a client.');
INSERT INTO T_PROPERTIES VALUES (3, 'Credit limit', 'Shows the credit limit of a client.');
INSERT INTO T_PROPERTIES VALUES (4, 'Delivery routes', 'Lets a client be put on a delivery route.');
INSERT INTO T_PROPERTIES VALUES (5, 'Contact persons', 'How many contact persons a client may have.');

-- T_DISPLAY: the Editor.mdb fields (LIST_FIELDS, PROPERTY_CONTROLS) that a property shows.
CREATE TABLE T_DISPLAY (PROPERTY INT, FIELD_ID INT);
INSERT INTO T_DISPLAY VALUES (1, 101);
INSERT INTO T_DISPLAY VALUES (1, 102);
INSERT INTO T_DISPLAY VALUES (2, 103);
INSERT INTO T_DISPLAY VALUES (3, 104);

-- T_QUANTITY: the Database.mdb tables whose RECORDS a property's QTY sets.
CREATE TABLE T_QUANTITY (PROPERTY INT, TABLE_ID INT);
INSERT INTO T_QUANTITY VALUES (5, 20);
INSERT INTO T_QUANTITY VALUES (2, 21);

-- T_LIST: the Editor.mdb lists that a property hides when it is hidden.
CREATE TABLE T_LIST (PROPERTY INT, LIST INT);
INSERT INTO T_LIST VALUES (1, 11);
INSERT INTO T_LIST VALUES (4, 12);
