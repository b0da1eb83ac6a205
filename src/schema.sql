-- The program's database. Created from this file, with its seed rows, when the file named in
-- App.config does not exist.

-- Word lists for the dialogs' choices; SystemType 3 is this station program. Units use the unit
-- itself as code.
CREATE TABLE WordBank (
    WordType TEXT NOT NULL,
    WordCode TEXT NOT NULL,
    WordName TEXT NOT NULL,
    SystemType INTEGER NOT NULL,
    SortNo INTEGER NOT NULL
);

-- Texts of the forms in each language: a control, column or menu item of the form by its name,
-- the form itself by the form's name, or a message key such as W0172.
CREATE TABLE Language (
    FormName TEXT NOT NULL,
    ControlName TEXT NOT NULL,
    Language TEXT NOT NULL,
    ControlText TEXT NOT NULL
);

CREATE TABLE Materials (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    PartNo TEXT NOT NULL UNIQUE,
    PartName TEXT NOT NULL DEFAULT '',
    PartNameA TEXT NOT NULL DEFAULT '',
    PartClass TEXT NOT NULL DEFAULT '',
    Units TEXT NOT NULL DEFAULT '',
    UnitBagWeight REAL NOT NULL DEFAULT 0,
    UnitBarcodeWeight REAL NOT NULL DEFAULT 0,
    BarcodeFormat TEXT NOT NULL DEFAULT '',
    UsefulLife INTEGER NOT NULL DEFAULT 0,
    Notes TEXT NOT NULL DEFAULT '',
    ValidFlag BOOLEAN NOT NULL DEFAULT 1
);

-- The buckets of each machine and the material each holds ('' for none).
CREATE TABLE Buckets (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    MachineID TEXT NOT NULL,
    BucketNo TEXT NOT NULL,
    PartNo TEXT NOT NULL DEFAULT '',
    EditTime DATETIME
);

-- Stock of a material in a bucket.
CREATE TABLE BucketStocks (
    MachineID TEXT NOT NULL,
    BucketNo TEXT NOT NULL,
    MaterialNo TEXT NOT NULL,
    Stock REAL NOT NULL DEFAULT 0
);

-- Formula groups, each of one authority ('0', or '1' for A-level formulas).
CREATE TABLE FormulaGroups (
    GroupNo TEXT NOT NULL,
    Authority TEXT NOT NULL DEFAULT '0'
);

-- Formulas and their entries, one an ingredient: MaterialNo dispensed from BucketNo ('' when not
-- from a bucket), in EntryNo order. A formula's Authority is '0' or '1' (A-level); Verified marks
-- one that passed verification; GUIDA links the formula A that goes with it.
CREATE TABLE Formulas (
    GUID TEXT PRIMARY KEY,
    FormulaCode TEXT NOT NULL,
    FormulaName TEXT NOT NULL DEFAULT '',
    FormulaGroupNo TEXT NOT NULL DEFAULT '',
    FormulaVersion TEXT NOT NULL DEFAULT '',
    MaterialTotalWeight REAL NOT NULL DEFAULT 0,
    MachineCode INTEGER NOT NULL DEFAULT 0,
    Authority TEXT NOT NULL DEFAULT '0',
    Verified BOOLEAN NOT NULL DEFAULT 0,
    GUIDA TEXT NOT NULL DEFAULT ''
);
CREATE TABLE FormulaEntries (
    FormulaGUID TEXT NOT NULL,
    EntryNo INTEGER NOT NULL,
    BucketNo TEXT NOT NULL DEFAULT '',
    MaterialNo TEXT NOT NULL,
    MaterialWeight REAL NOT NULL DEFAULT 0,
    MachineCode INTEGER NOT NULL DEFAULT 0,
    ChannelNo INTEGER NOT NULL DEFAULT 0,
    Speed2 REAL NOT NULL DEFAULT 0,
    Speed3 REAL NOT NULL DEFAULT 0,
    Inching REAL NOT NULL DEFAULT 0,
    DropDiff REAL NOT NULL DEFAULT 0,
    Tolerance REAL NOT NULL DEFAULT 0
);

-- Work orders: FormulaGUIDA is the formula A that goes with FormulaGUID; Authority is the level of
-- formula the order was made from ('0' or '1').
CREATE TABLE WorkOrders (
    WorkOrderNo TEXT PRIMARY KEY,
    FormDate2 DATETIME,
    ProductNo TEXT NOT NULL DEFAULT '',
    FormulaGUID TEXT NOT NULL DEFAULT '',
    FormulaGUIDA TEXT NOT NULL DEFAULT '',
    OrderBatchNum INTEGER NOT NULL DEFAULT 0,
    OrderWeight REAL NOT NULL DEFAULT 0,
    MachineID TEXT NOT NULL DEFAULT '',
    MachineCode INTEGER NOT NULL DEFAULT 0,
    CusWorkOrderNo TEXT NOT NULL DEFAULT '',
    Authority TEXT NOT NULL DEFAULT '0',
    Finished BOOLEAN NOT NULL DEFAULT 0
);

-- One weighed batch of a work order and the barcode of its label. The scale lines write these;
-- this program only reads them.
CREATE TABLE WeighingRecords (
    Barcode TEXT NOT NULL,
    WorkOrderNo TEXT NOT NULL,
    Batch INTEGER NOT NULL,
    BatchWeight REAL NOT NULL DEFAULT 0,
    WeighingTime DATETIME NOT NULL
);

-- Settings kept in the database (SysteSetting): Y/N flags and the factory code.
CREATE TABLE AppConfig (
    ConfigKey TEXT PRIMARY KEY,
    ConfigValue TEXT NOT NULL
);

-- Users of the sign-in stand-in, and the rights (AuthNo) of each group on each menu.
CREATE TABLE Users (
    UserName TEXT PRIMARY KEY COLLATE NOCASE,
    GroupNo TEXT NOT NULL
);
CREATE TABLE GroupAuth (
    GroupNo TEXT NOT NULL,
    MenuNo TEXT NOT NULL,
    AuthNo TEXT NOT NULL
);

INSERT INTO WordBank VALUES
    ('Units', 'g', 'g', 3, 1), ('Units', 'kg', 'kg', 3, 2), ('Units', 'pcs', 'pcs', 3, 3),
    ('DateRange', '1', '今天', 3, 1), ('DateRange', '3', '近3天', 3, 2), ('DateRange', '7', '近7天', 3, 3),
    ('DateRange', '30', '近30天', 3, 4),
    ('Authority', '0', '一般配方', 3, 1), ('Authority', '1', 'A级配方', 3, 2);

INSERT INTO AppConfig VALUES ('CreateBarcode', 'N'), ('FactoryCode', ''), ('Drop', 'N');

INSERT INTO Buckets (MachineID, BucketNo) VALUES
    ('1', 'B01'), ('1', 'B02'), ('1', 'B03'), ('1', 'B04'), ('1', 'B05'),
    ('1', 'B06'), ('1', 'B07'), ('1', 'B08'), ('1', 'B09'), ('1', 'B10');

INSERT INTO Users VALUES
    ('a1', 'A'), ('level1', 'LEVEL-1'), ('manager', 'MANAGER'), ('admin', 'ADMIN'),
    ('default', 'DEFAULT'), ('operator', 'OPERATOR'), ('DEMOUSER', 'OPERATOR'), ('SAMPLEUSER', 'OPERATOR');

-- FD: may see a formula's entries when adding a work order (M010).
INSERT INTO GroupAuth VALUES
    ('MANAGER', 'M010', 'FD'), ('ADMIN', 'M010', 'FD'), ('A', 'M010', 'FD');
