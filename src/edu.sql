-- The Edu database for SQLite, made by: sqlite3 edu.db < src/edu.sql
CREATE TABLE tbl_St (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    f_name TEXT,
    l_name TEXT,
    tell TEXT,
    address TEXT
);

CREATE TABLE tbl_Class (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    onvan TEXT,
    morabi TEXT,
    noe TEXT,
    shahrie INTEGER
);

CREATE TABLE tbl_Register (
    Serial INTEGER PRIMARY KEY AUTOINCREMENT,
    st_id INTEGER REFERENCES tbl_St (ID),
    class_id INTEGER REFERENCES tbl_Class (ID),
    tarikh TEXT
);

CREATE TABLE tbl_event (
    user_id TEXT,
    event_type TEXT,
    Tarikh TEXT
);

-- Each enrolment's class with its student's row.
CREATE VIEW tbl_St_ByClass AS
    SELECT tbl_Register.class_id, tbl_St.*
    FROM tbl_Register JOIN tbl_St ON tbl_St.ID = tbl_Register.st_id;

-- Stands for the stored procedure sp_GetEvent, which the stand-in runs as a SELECT.
CREATE VIEW sp_GetEvent AS
    SELECT * FROM tbl_event;
