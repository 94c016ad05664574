-- The main database of gongkao2008: every table the program's SQL uses, with the columns,
-- types and keys the code relies on, and the reference rows the code reads but never inserts.
-- The program runs these statements one by one (split at the semicolon ending a line) to make a
-- new database, through the Jet stand-in (SQLite).
--
-- Declared types map to the .NET types Jet gave:
--   VARCHAR(n)/TEXT -> String   TINYINT -> Byte   INTEGER -> Int32   DOUBLE -> Double
--   BOOLEAN -> Boolean (stored 1/0; never NULL, No by default, as Jet's Yes/No)
-- Dates and times are stored as text ('1975.12.15', 'yyyy-MM-dd HH:mm:ss').
-- Column ORDER matters: "insert into T select ..." matches columns by position in SQLite
-- (DeleteInformation, ExamPlace, PaperStat, PaperStatT).
-- Worktypes, units, books and papers start empty: the program's import and setting screens
-- fill them.

------------------------------------------------------------------------------------------
-- Reference tables (read only by the program, need seed rows, see bottom of file)
------------------------------------------------------------------------------------------

-- Grade levels. GradeCode 0..5 real, 6,7 (and 0 in some combos, -1 for empty fills) are
-- UI sentinels appended in DataTables only.
CREATE TABLE Grade (
    GradeCode   TINYINT     NOT NULL PRIMARY KEY,   -- Byte: Convert.ToByte everywhere
    GradeName   VARCHAR(10)                          -- '未定级','五级'..'一级'
);

-- Worktypes (trades). Xgz = 3-character code.
CREATE TABLE GongZhong (
    Xgz         VARCHAR(3)  NOT NULL PRIMARY KEY,   -- DataTable PK in AcceptInfo.cs:49
    Gzmc        VARCHAR(50),                         -- name
    Type        VARCHAR(50),                         -- industry (所属行业)
    JiShi       BOOLEAN NOT NULL DEFAULT 0           -- level-2 (技师) exam open for trade
);

-- Exam kinds. 1 = levels 1..3 (五至三级), 2 = level 4 (二级), 3 = level 5 (一级).
CREATE TABLE ExamNo (
    ExamNoCode  TINYINT     NOT NULL PRIMARY KEY,
    ExamNoName  VARCHAR(10) NOT NULL UNIQUE          -- looked up by name: e.ExamNoName=?
);

-- Organisation hierarchy. AllCode = No1Code(2)+No2Code(3)+No3Code(3)+No4Code(2) = 10 chars,
-- unused levels '000'/'000'/'00'. Insert-fails-then-update logic needs the PK.
CREATE TABLE BelongFor (
    AllCode     VARCHAR(10) NOT NULL PRIMARY KEY,
    No1Code     VARCHAR(2),
    No1         VARCHAR(20),
    No2Code     VARCHAR(3),
    No2         VARCHAR(50),
    No3Code     VARCHAR(3),
    No3         VARCHAR(50),
    No4Code     VARCHAR(2),
    No4         VARCHAR(50)
);

-- Candidates the reader refuses (blacklist). Never written by the code.
CREATE TABLE InfoCanntApply (
    XingMing    VARCHAR(10),
    ShenFenZH   VARCHAR(18)
    -- the table may have more columns, only these two are used (select *).
);
CREATE INDEX IX_InfoCanntApply ON InfoCanntApply (ShenFenZH, XingMing);

-- Books (教材). No writer in the available sources (SetBook_Input dialog's host form is missing).
CREATE TABLE BookUnify (
    BookCode    VARCHAR(3)  NOT NULL PRIMARY KEY,   -- PK
    BookName    VARCHAR(30),                         -- '职业道德','工勤技能岗位职业能力测试' special
    BookPrice   DOUBLE,
    IsUnify     BOOLEAN NOT NULL DEFAULT 0
);

------------------------------------------------------------------------------------------
-- Candidates
------------------------------------------------------------------------------------------

-- Column order = the 54-column import order (AcceptHangYe.cs:460, AcceptInfo.cs:475) followed
-- by the 3 main-only columns. DeleteInformation must keep exactly the same order.
CREATE TABLE Information (
    BianHao        VARCHAR(28) NOT NULL PRIMARY KEY, -- AllCode(10)+ShenFenZH (ReadInfomation.cs:237)
    XingMing       VARCHAR(10),
    XingBie        VARCHAR(2),                       -- '男'/'女'
    KaoHao         VARCHAR(16),                      -- ticket no., '' until assigned, 'm' marker
    ShenFenZH      VARCHAR(18),                      -- ID card (15 or 18)
    AllCode        VARCHAR(10),                      -- -> BelongFor.AllCode
    ChuShengSJ     VARCHAR(10),                      -- 'yyyy.MM' / 'yyyy.MM.dd' text
    WenHuaCD       VARCHAR(8),
    GongZuoSJ      VARCHAR(10),                      -- text date
    GongZuoNX      VARCHAR(4),                       -- years, string in WCF contract
    GongZuoNowNX   VARCHAR(4),                       -- years, string in WCF contract
    ZhengShuJBCode TINYINT,                          -- -> Grade.GradeCode (0..4)
    ZhengShuSJ     VARCHAR(10),                      -- text date or ''
    ZhengShuGZCode VARCHAR(3),                       -- -> GongZhong.Xgz
    ShiCaoSJ       VARCHAR(50),                      -- practical exam time (text)
    ShiCaoKD       VARCHAR(50),                      -- practical exam site
    BaoKaoGZCode   VARCHAR(3),                       -- applied trade -> GongZhong.Xgz
    BaoKaoJBCode   TINYINT,                          -- applied grade 1..5 -> Grade.GradeCode
    PeiXunDian     VARCHAR(30),                      -- training site
    JiChu          VARCHAR(10),                      -- score text: '85', '/..' absent, '*85' cheat, '有效'
    ZhuanYe        VARCHAR(10),                      -- score text
    ShiCao         VARCHAR(10),                      -- score text
    HeJi           DOUBLE,                           -- total (numeric, format F1)
    KaoDian        VARCHAR(10),                      -- exam site code
    KaoDianMC      VARCHAR(50),                      -- exam site name
    KaoChang       VARCHAR(3),                       -- room '001'
    ZuoHao         VARCHAR(2),                       -- seat '01'..'30'
    BiaoTi         VARCHAR(50),                      -- arrangement title
    ShiJuan        VARCHAR(30),                      -- paper
    NianCi         VARCHAR(20),                      -- exam year/session, first 4 chars = year
    ExamNoCode     TINYINT,                          -- -> ExamNo.ExamNoCode
    JiaoCaiJC      BOOLEAN NOT NULL DEFAULT 0,       -- wants book 职业道德
    JiaoCaiZY      BOOLEAN NOT NULL DEFAULT 0,       -- wants book 工勤技能...
    HeGe           VARCHAR(10),                      -- '合格' / other
    ZhaoPian       BOOLEAN NOT NULL DEFAULT 0,       -- photo file exists
    DanWeiJB       VARCHAR(20),
    isSpecial      BOOLEAN NOT NULL DEFAULT 0,
    CheckResult    TINYINT,
    WorkplaceType  VARCHAR(10),                      -- '行政'/'事业'
    Manager        VARCHAR(20),
    InputTime      VARCHAR(19),                      -- 'yyyy-MM-dd HH:mm:ss' text
    InputNo        INTEGER,
    EditTime       VARCHAR(19),                      -- text
    RandomNum      INTEGER,                          -- Random.Next()
    ZhengShuHao    VARCHAR(10),                      -- certificate no. (ALTER in PrintDengJiBiao.cs:150)
    JiChuAnswer    TEXT,                             -- OMR string, 200 chars (175 + 25 md5) Text255/Memo
    ZhuanYeAnswer  TEXT,
    JiChuXian      VARCHAR(10),                      -- pass line text vs double (Convert.ToDouble on read, '' possible)
    ZhuanYeXian    VARCHAR(10),
    ShiCaoXian     VARCHAR(10),
    HeJiXian       VARCHAR(10),
    KaoChangJiLu   TEXT DEFAULT '',                  -- room record, appended with KaoChangJiLu+?
    ShiCaoAnswer   TEXT,
    ShenHe         VARCHAR(255),                     -- review remarks
    ShiCaoKC       VARCHAR(3),                       -- practical room (AssignSCExamroom.cs:710) main-only
    ShiCaoZH       VARCHAR(2),                       -- practical seat, main-only
    PeiXunShiJian  VARCHAR(30)                       -- training time (AssignTrainList_Print.cs:198,354) main-only, never written
);
CREATE INDEX IX_Information_AllCode   ON Information (AllCode);
-- KaoHao is not unique ('' repeats), nor ShenFenZH (one person, several units).
CREATE INDEX IX_Information_KaoHao    ON Information (KaoHao);
CREATE INDEX IX_Information_ShenFenZH ON Information (ShenFenZH);
CREATE INDEX IX_Information_Room      ON Information (BiaoTi, KaoDian, KaoChang, ZuoHao);
CREATE INDEX IX_Information_InputTime ON Information (InputTime, InputNo);

-- Deleted candidates: filled only by "insert into DeleteInformation select * from Information"
-- (EditInformation.cs:464,963) -> identical column list and order, no PK (same BianHao may be
-- deleted twice).
CREATE TABLE DeleteInformation (
    BianHao        VARCHAR(28),
    XingMing       VARCHAR(10),
    XingBie        VARCHAR(2),
    KaoHao         VARCHAR(16),
    ShenFenZH      VARCHAR(18),
    AllCode        VARCHAR(10),
    ChuShengSJ     VARCHAR(10),
    WenHuaCD       VARCHAR(8),
    GongZuoSJ      VARCHAR(10),
    GongZuoNX      VARCHAR(4),
    GongZuoNowNX   VARCHAR(4),
    ZhengShuJBCode TINYINT,
    ZhengShuSJ     VARCHAR(10),
    ZhengShuGZCode VARCHAR(3),
    ShiCaoSJ       VARCHAR(50),
    ShiCaoKD       VARCHAR(50),
    BaoKaoGZCode   VARCHAR(3),
    BaoKaoJBCode   TINYINT,
    PeiXunDian     VARCHAR(30),
    JiChu          VARCHAR(10),
    ZhuanYe        VARCHAR(10),
    ShiCao         VARCHAR(10),
    HeJi           DOUBLE,
    KaoDian        VARCHAR(10),
    KaoDianMC      VARCHAR(50),
    KaoChang       VARCHAR(3),
    ZuoHao         VARCHAR(2),
    BiaoTi         VARCHAR(50),
    ShiJuan        VARCHAR(30),
    NianCi         VARCHAR(20),
    ExamNoCode     TINYINT,
    JiaoCaiJC      BOOLEAN NOT NULL DEFAULT 0,
    JiaoCaiZY      BOOLEAN NOT NULL DEFAULT 0,
    HeGe           VARCHAR(10),
    ZhaoPian       BOOLEAN NOT NULL DEFAULT 0,
    DanWeiJB       VARCHAR(20),
    isSpecial      BOOLEAN NOT NULL DEFAULT 0,
    CheckResult    TINYINT,
    WorkplaceType  VARCHAR(10),
    Manager        VARCHAR(20),
    InputTime      VARCHAR(19),
    InputNo        INTEGER,
    EditTime       VARCHAR(19),
    RandomNum      INTEGER,
    ZhengShuHao    VARCHAR(10),
    JiChuAnswer    TEXT,
    ZhuanYeAnswer  TEXT,
    JiChuXian      VARCHAR(10),
    ZhuanYeXian    VARCHAR(10),
    ShiCaoXian     VARCHAR(10),
    HeJiXian       VARCHAR(10),
    KaoChangJiLu   TEXT,
    ShiCaoAnswer   TEXT,
    ShenHe         VARCHAR(255),
    ShiCaoKC       VARCHAR(3),
    ShiCaoZH       VARCHAR(2),
    PeiXunShiJian  VARCHAR(30)
);

-- Pass summary received from other units (AcceptHeGe.cs:523), looked up by ShenFenZH
-- (AcceptInfo.cs:629). Insert-fails-then-"overwrite?" logic needs ShenFenZH unique.
CREATE TABLE HuiZongXinXi (
    XingMing       VARCHAR(10),
    XingBie        VARCHAR(2),
    ShenFenZH      VARCHAR(18) NOT NULL PRIMARY KEY,
    HeGe           VARCHAR(10),
    AllCode        VARCHAR(10),
    DanWei         VARCHAR(50),
    ChuShengSJ     VARCHAR(10),
    WenHuaCD       VARCHAR(8),
    GongZuoSJ      VARCHAR(10),
    ZhengShuJBCode TINYINT,        -- written as string, read with Convert.ToByte
    ZhengShuJB     VARCHAR(10),
    ZhengShuSJ     VARCHAR(10),
    ZhengShuGZCode VARCHAR(3),
    ZhengShuGZ     VARCHAR(50),
    BaoKaoJBCode   TINYINT,        -- written as string, read with Convert.ToByte
    BaoKaoJB       VARCHAR(10),
    BaoKaoGZCode   VARCHAR(3),
    BaoKaoGZ       VARCHAR(50),
    DanWeiJB       VARCHAR(20),
    WorkplaceType  VARCHAR(10),
    InputTime      VARCHAR(19),
    ZhengShuHao    VARCHAR(10),
    NianCi         VARCHAR(20)     -- first 4 chars = year (AcceptInfo.cs:658)
);

------------------------------------------------------------------------------------------
-- Papers / answers / scores
------------------------------------------------------------------------------------------

-- Papers. Replaced wholesale by AcceptAnswer (delete + insert). gradepaper.cs:70 makes
-- PaperCode a DataTable PK, joins use (PaperCode, ExamNoCode).
CREATE TABLE PaperUnify (
    PaperCode   VARCHAR(3)  NOT NULL,                -- e.g. '444','555','601'
    PaperName   VARCHAR(30),
    ExamNoCode  TINYINT,                             -- Byte vs Long (bound as Int32)
    IsUnify     BOOLEAN NOT NULL DEFAULT 0,
    PRIMARY KEY (PaperCode, ExamNoCode)              -- PaperCode alone is unique in practice
);

-- Trade -> paper per exam kind. update/delete keyed on (WorktypeCode, ExamNoCode).
CREATE TABLE PaperforWorktype (
    WorktypeCode VARCHAR(3) NOT NULL,
    PaperCode    VARCHAR(3),
    ExamNoCode   TINYINT    NOT NULL,               -- Byte vs Long
    PRIMARY KEY (WorktypeCode, ExamNoCode)          -- inferred from update/delete keys
);

-- Answer key (written only by AcceptAnswer, graders read an encrypted XML copy).
CREATE TABLE Answer (
    PaperCode   VARCHAR(3),
    PaperName   VARCHAR(30),
    PaperType   VARCHAR(10),
    Grade       VARCHAR(10),                         -- grade NAME, e.g. '三级' (PingDingFenShu)
    DaTi        INTEGER,                             -- section 1..3
    XiaoTi      INTEGER,                             -- item 1..50
    Answer      VARCHAR(10),
    Score       DOUBLE
    -- key used by the XML copy: (PaperCode, Grade, DaTi, XiaoTi), not enforced here
);

-- Score change log. JiaoYan = md5(KaoHao + score + RiQi).
CREATE TABLE ChengJiRiZhi (
    KaoHao      VARCHAR(16),
    CaoZuo      INTEGER,                             -- 1 first entry, 2 correction
    KeMu        INTEGER,                             -- 1 JiChu, 2 ZhuanYe, 3 ShiCao
    Answer      TEXT,                                -- OMR string (gradepaper only)
    ChengJi     VARCHAR(10),                         -- score text
    RiQi        VARCHAR(19),                         -- 'yyyy-MM-dd HH:mm:ss' Text vs Date/Time
    JiaoYan     VARCHAR(32)
);
CREATE INDEX IX_ChengJiRiZhi ON ChengJiRiZhi (KaoHao, KeMu, CaoZuo, RiQi);

------------------------------------------------------------------------------------------
-- Exam arrangement
------------------------------------------------------------------------------------------

-- Theory exam sessions per (title, site). Two rows (ChangCi 1, 2) per site.
CREATE TABLE LiLunKaoDianXinXi (
    BiaoTi           VARCHAR(50) NOT NULL,
    KaoDian          VARCHAR(10) NOT NULL,
    KaoDianMingCheng VARCHAR(50),
    ChangCi          INTEGER     NOT NULL,           -- Rows.Find(..., 1) / 2
    KeMu             VARCHAR(30),                    -- subject name
    "Year"           VARCHAR(4),                     -- all written as text (PrintLiLunZKZ.cs:938)
    "Month"          VARCHAR(2),
    "Day"            VARCHAR(2),
    "Begin"          VARCHAR(10),                    -- BEGIN/END are SQLite keywords: keep quoted
    "End"            VARCHAR(10),
    PRIMARY KEY (BiaoTi, KaoDian, ChangCi)           -- DataTable PK in PrintLiLunZKZ.cs:819
);

-- Per-room packing list, rebuilt by "insert into ExamPlace select ..." (positional in SQLite!)
CREATE TABLE ExamPlace (
    BiaoTi      VARCHAR(50),
    KaoDian     VARCHAR(10),
    KaoChang    VARCHAR(3),
    Worktype    VARCHAR(50),                         -- GongZhong.Gzmc
    PaperName   VARCHAR(30),
    RenShu      INTEGER,                             -- count(*)
    GradeName   VARCHAR(30)                          -- actually holds i.PeiXunDian
);
CREATE INDEX IX_ExamPlace ON ExamPlace (BiaoTi, KaoDian, KaoChang);

------------------------------------------------------------------------------------------
-- Statistics (written by the program, keyed by the filter that produced them)
------------------------------------------------------------------------------------------

CREATE TABLE TrainPersonNum (
    ApplyGrade  VARCHAR(10),                         -- grade name or '五至三级'/'所有级别'
    TrainPlace  VARCHAR(30),
    GongZhong   VARCHAR(50),                         -- Gzmc
    TongKao     BOOLEAN NOT NULL DEFAULT 0,          -- PaperUnify.IsUnify
    WuJi        INTEGER,
    SiJi        INTEGER,
    SanJi       INTEGER,
    ErJi        INTEGER,
    YiJi        INTEGER,
    HeJi        INTEGER
);

CREATE TABLE WorkplacePersonNum (
    WorkplacePreCode VARCHAR(10),
    WorkplaceCode    VARCHAR(3),
    Grade            VARCHAR(10),                    -- combo text
    workplace        VARCHAR(50),                    -- unit name
    "sum"            INTEGER,
    chuji            INTEGER,
    zhongji          INTEGER,
    gaoji            INTEGER,
    jishi            INTEGER,
    gaojishi         INTEGER
);

CREATE TABLE WorktypePersonNum (
    WorkplacePreCode VARCHAR(10),
    Grade            VARCHAR(10),
    gzcode           VARCHAR(3),
    gongzhong        VARCHAR(50),
    "sum"            INTEGER,
    chuji            INTEGER,
    zhongji          INTEGER,
    gaoji            INTEGER,
    jishi            INTEGER,
    gaojishi         INTEGER
);

-- Books per trade (update/delete keyed on (WorktypeCode, BookCode)).
CREATE TABLE BookForWorktype (
    WorktypeCode VARCHAR(3),
    BookCode     VARCHAR(3)
);

-- Book counts per unit prefix (2/5/8/10 chars) and trade.
CREATE TABLE BookStat (
    WorkplacePreCode VARCHAR(10),
    WorktypeCode     VARCHAR(3),
    BookCode         VARCHAR(3),
    BookNumber       INTEGER,
    ManualNumber     INTEGER
);
CREATE INDEX IX_BookStat ON BookStat (WorkplacePreCode, WorktypeCode, BookCode);

-- Paper/packet statistics, PaperStatT is a scratch table with the same columns.
-- "insert into PaperStat select ..." (StatPaper.cs:216,238,375,563) is positional in SQLite.
CREATE TABLE PaperStat (
    Grade        VARCHAR(10),                        -- ExamNo.ExamNoName text
    BiaoTi       VARCHAR(50),                        -- or '所有编排标题'
    KaoDian      VARCHAR(10),                        -- or '所有考点'
    PaperName    VARCHAR(30),
    PaperCode    VARCHAR(3),
    Unify        BOOLEAN NOT NULL DEFAULT 0,
    PersonNum    INTEGER,
    ChujiNum     INTEGER,
    ZhongjiNum   INTEGER,
    GaojiNum     INTEGER,
    JishiNum     INTEGER,
    GaojishiNum  INTEGER,
    Thirty       INTEGER,
    Ten          INTEGER,
    Five         INTEGER,
    TenStandby   INTEGER,
    FiveStandby  INTEGER
);
CREATE INDEX IX_PaperStat ON PaperStat (Grade, BiaoTi, KaoDian, PaperName);

CREATE TABLE PaperStatT (
    Grade        VARCHAR(10),
    BiaoTi       VARCHAR(50),
    KaoDian      VARCHAR(10),
    PaperName    VARCHAR(30),
    PaperCode    VARCHAR(3),
    Unify        BOOLEAN NOT NULL DEFAULT 0,
    PersonNum    INTEGER,
    ChujiNum     INTEGER,
    ZhongjiNum   INTEGER,
    GaojiNum     INTEGER,
    JishiNum     INTEGER,
    GaojishiNum  INTEGER,
    Thirty       INTEGER,
    Ten          INTEGER,
    Five         INTEGER,
    TenStandby   INTEGER,
    FiveStandby  INTEGER
);

------------------------------------------------------------------------------------------
-- Reference rows the program reads but never inserts
------------------------------------------------------------------------------------------

-- Grade: the names the code switches on. 0 = ungraded (current grade only),
-- 1 五级 (chuji) .. 5 一级 (gaojishi).
INSERT INTO Grade (GradeCode, GradeName) VALUES
    (0, '未定级'),
    (1, '五级'),
    (2, '四级'),
    (3, '三级'),
    (4, '二级'),
    (5, '一级');

-- ExamNo: 1 = levels 五级..三级, 2 = level 二级, 3 = level 一级, under the names that
-- StatPaper switches on (五至三级, 二级); the code looks the kinds up by name (unique).
INSERT INTO ExamNo (ExamNoCode, ExamNoName) VALUES
    (1, '五至三级'),
    (2, '二级'),
    (3, '一级');
