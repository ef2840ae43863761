-- STAND-IN for a Skype profile's main.db: just the tables and columns that SkypeDbManager reads
-- and deletes from, with a few sample rows. Make a profile with: sqlite3 <folder>/main.db < stubs/skype-main.sql
CREATE TABLE Contacts (id INTEGER PRIMARY KEY, skypename TEXT, fullname TEXT, displayname TEXT);
CREATE TABLE Conversations (id INTEGER PRIMARY KEY, identity TEXT, last_activity_timestamp INTEGER);
CREATE TABLE Participants (id INTEGER PRIMARY KEY, convo_id INTEGER, identity TEXT);
CREATE TABLE Messages (id INTEGER PRIMARY KEY, convo_id INTEGER, chatname TEXT, author TEXT, dialog_partner TEXT, body_xml TEXT);
CREATE TABLE CallMembers (id INTEGER PRIMARY KEY, identity TEXT);
CREATE TABLE Calls (id INTEGER PRIMARY KEY, host_identity TEXT);
CREATE TABLE ChatMembers (id INTEGER PRIMARY KEY, chatname TEXT, identity TEXT);
CREATE TABLE Chats (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE LegacyMessages (id INTEGER PRIMARY KEY, author TEXT);
CREATE TABLE SMSes (id INTEGER PRIMARY KEY, target_numbers TEXT);
CREATE TABLE Transfers (id INTEGER PRIMARY KEY, partner_handle TEXT);
CREATE TABLE VideoMessages (id INTEGER PRIMARY KEY, author TEXT);
CREATE TABLE Videos (id INTEGER PRIMARY KEY, convo_id INTEGER);
CREATE TABLE VoiceMails (id INTEGER PRIMARY KEY, partner_handle TEXT);

-- carol.white has no conversations
INSERT INTO Contacts VALUES (1, 'alice.smith', 'Alice Smith', 'Alice Smith');
INSERT INTO Contacts VALUES (2, 'bob.jones', 'Bob Jones', 'Bob Jones');
INSERT INTO Contacts VALUES (3, 'carol.white', 'Carol White', 'Carol White');

INSERT INTO Conversations VALUES (1, 'alice.smith', 1700000000);
INSERT INTO Conversations VALUES (2, 'bob.jones', 1700000500);
INSERT INTO Conversations VALUES (3, 'friends', 1700001000);
INSERT INTO Participants VALUES (1, 1, 'alice.smith');
INSERT INTO Participants VALUES (2, 1, 'echo.user');
INSERT INTO Participants VALUES (3, 2, 'bob.jones');
INSERT INTO Participants VALUES (4, 2, 'echo.user');
INSERT INTO Participants VALUES (5, 3, 'alice.smith');
INSERT INTO Participants VALUES (6, 3, 'echo.user');

-- Messages 1-5 match alice.smith and 6-10 bob.jones, one rule each; 11 matches no contact
INSERT INTO Messages VALUES (1, 1, '#alice.smith/$echo.user;1a', 'echo.user', '', 'chat started by Alice');
INSERT INTO Messages VALUES (2, 1, '#echo.user/$alice.smith;1b', 'echo.user', '', 'chat started with Alice');
INSERT INTO Messages VALUES (3, 3, '#echo.user/$friends;3c', 'alice.smith', '', 'written by Alice');
INSERT INTO Messages VALUES (4, 0, '', 'echo.user', 'alice.smith', 'sent to Alice');
INSERT INTO Messages VALUES (5, 3, '#echo.user/$friends;3c', 'echo.user', '', '<quote author="alice.smith" timestamp="1700000900">quoting Alice</quote>ok');
INSERT INTO Messages VALUES (6, 2, '#bob.jones/$echo.user;2a', 'echo.user', '', 'chat started by Bob');
INSERT INTO Messages VALUES (7, 2, '#echo.user/$bob.jones;2b', 'echo.user', '', 'chat started with Bob');
INSERT INTO Messages VALUES (8, 3, '#echo.user/$friends;3c', 'bob.jones', '', 'written by Bob');
INSERT INTO Messages VALUES (9, 0, '', 'echo.user', 'bob.jones', 'sent to Bob');
INSERT INTO Messages VALUES (10, 3, '#echo.user/$friends;3c', 'echo.user', '', '<quote author="bob.jones" timestamp="1700000400">quoting Bob</quote>ok');
INSERT INTO Messages VALUES (11, 3, '#echo.user/$friends;3c', 'echo.user', '', 'note to self');

INSERT INTO CallMembers VALUES (1, 'alice.smith');
INSERT INTO Calls VALUES (1, 'echo.user');
INSERT INTO ChatMembers VALUES (1, '#echo.user/$friends;3c', 'alice.smith');
INSERT INTO Chats VALUES (1, '#echo.user/$friends;3c');
INSERT INTO LegacyMessages VALUES (1, 'bob.jones');
INSERT INTO SMSes VALUES (1, '+10000000000');
INSERT INTO Transfers VALUES (1, 'alice.smith');
INSERT INTO VideoMessages VALUES (1, 'bob.jones');
INSERT INTO Videos VALUES (1, 1);
INSERT INTO VoiceMails VALUES (1, 'bob.jones');
