-- Read by Mono's SqliteMembershipProvider and SqliteRoleProvider.
CREATE TABLE Users (pId TEXT PRIMARY KEY, Username TEXT, ApplicationName TEXT DEFAULT '/', Email TEXT, Comment TEXT,
  Password TEXT, PasswordQuestion TEXT, PasswordAnswer TEXT, IsApproved INTEGER DEFAULT 1, IsLockedOut INTEGER DEFAULT 0,
  CreationDate DATETIME DEFAULT CURRENT_TIMESTAMP, LastActivityDate DATETIME DEFAULT CURRENT_TIMESTAMP,
  LastLoginDate DATETIME, LastPasswordChangedDate DATETIME DEFAULT CURRENT_TIMESTAMP, LastLockedOutDate DATETIME,
  FailedPasswordAttemptCount INTEGER DEFAULT 0, FailedPasswordAttemptWindowStart DATETIME DEFAULT CURRENT_TIMESTAMP,
  FailedPasswordAnswerAttemptCount INTEGER DEFAULT 0, FailedPasswordAnswerAttemptWindowStart DATETIME DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE UsersInRoles (Username TEXT, Rolename TEXT, ApplicationName TEXT DEFAULT '/');
CREATE TABLE T_Enterprise (UserName TEXT PRIMARY KEY, CompanyName TEXT, Status INTEGER);
CREATE TABLE T_MarketUser (MarketId INTEGER, UserName TEXT, MarketName TEXT, PRIMARY KEY (MarketId, UserName));
CREATE TABLE Profiles (UserName TEXT, Name TEXT, Value TEXT, PRIMARY KEY (UserName, Name));
