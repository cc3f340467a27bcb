-- The server's database (systemFen.bsy). Text compares without regard to case, as in Access.
CREATE TABLE t_user ("user" TEXT COLLATE NOCASE, pwd TEXT COLLATE NOCASE);
-- One column per permission, named as the callers of Public.popedom name it (BOOLEAN).
CREATE TABLE user_p (usetDesc TEXT COLLATE NOCASE);
CREATE TABLE 表1 (sbm TEXT COLLATE NOCASE, c_name TEXT COLLATE NOCASE, ok TEXT COLLATE NOCASE);
-- The registration: company name and activation code.
CREATE TABLE sbh (com_name TEXT COLLATE NOCASE, jhm TEXT COLLATE NOCASE);
