-- Password "pw" each.
INSERT INTO Users (pId, Username, Password) VALUES ('1', 'ent', 'pw'), ('2', 'ent0', 'pw'), ('3', 'ent2', 'pw'), ('4', 'plain', 'pw');
INSERT INTO UsersInRoles (Username, Rolename) VALUES ('ent', 'Enterprise'), ('ent0', 'Enterprise'), ('ent2', 'Enterprise');
INSERT INTO T_Enterprise VALUES ('ent', 'A<B & Co', 1), ('ent2', 'Closed', 0);
