-- MariaDB schema of the tables the JD cloud warehouse screen reads and writes.

-- The ERP's goods master data, kept by its other screens; read here, never written.
CREATE TABLE IF NOT EXISTS Goods (
    GoodsNo VARCHAR(50) NOT NULL PRIMARY KEY,
    GoodsName VARCHAR(200),
    SpGoodsNo VARCHAR(50),
    DeptNo VARCHAR(50),
    Abbreviation VARCHAR(100)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS GoodsBarcode (
    Barcode VARCHAR(50) NOT NULL PRIMARY KEY,
    GoodsNo VARCHAR(50) NOT NULL,
    ColorID VARCHAR(50),
    Color VARCHAR(50),
    Size VARCHAR(50)
) DEFAULT CHARSET = utf8mb4;

-- The JD cloud warehouse's categories, levels 1 to 3.
CREATE TABLE IF NOT EXISTS KS2_JDCategory (
    CategoryNo VARCHAR(50) NOT NULL PRIMARY KEY,
    CategoryName VARCHAR(200) NOT NULL,
    ParentNo VARCHAR(50),
    CategoryLevel INT NOT NULL
) DEFAULT CHARSET = utf8mb4;

-- Goods barcode -> JD third-level category and shelf-life days.
CREATE TABLE IF NOT EXISTS KS2_JDGoods (
    IsvGoodsNo VARCHAR(50) NOT NULL PRIMARY KEY,
    ThirdCategoryNo VARCHAR(50) NOT NULL,
    SafeDays INT NOT NULL
) DEFAULT CHARSET = utf8mb4;
