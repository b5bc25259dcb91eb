-- Schema of the lucky-draw database: the columns that the DALSQLite classes read and write.
CREATE TABLE TL_DrawDesc (
    ID TEXT PRIMARY KEY,
    DrawName TEXT,
    Note TEXT,
    DrawYear INTEGER,
    EditTime DATETIME
);
CREATE TABLE TL_DrawAward (
    ID TEXT PRIMARY KEY,
    DrawDesc_ID TEXT,
    AwardsType TEXT,
    AwardsContent TEXT,
    Note TEXT,
    EditTime DATETIME
);
CREATE TABLE TL_DrawNumber (
    ID TEXT PRIMARY KEY,
    DrawDesc_ID TEXT,
    DrawNo TEXT,
    UserName TEXT,
    Sex TEXT,
    Rank TEXT,
    Note TEXT,
    EditTime DATETIME
);
CREATE TABLE TL_DrawResult (
    ID TEXT PRIMARY KEY,
    DrawDesc_ID TEXT,
    DrawNo TEXT,
    UserName TEXT,
    AwardsType TEXT,
    AwardsContent TEXT,
    Note TEXT,
    ObtainTime DATETIME,
    ObtainYear INTEGER,
    Status TEXT
);
CREATE TABLE TL_DrawStaff (
    ID TEXT PRIMARY KEY,
    UserName TEXT,
    Sex TEXT,
    Rank TEXT,
    Note TEXT,
    EditTime DATETIME,
    Status TEXT
);
