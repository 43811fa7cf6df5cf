CREATE TABLE Users(pId guid, Username, ApplicationName, Email, Comment, Password, PasswordQuestion, PasswordAnswer, IsApproved,
  LastActivityDate, LastLoginDate, LastPasswordChangedDate, CreationDate, IsOnLine, IsLockedOut, LastLockedOutDate,
  FailedPasswordAttemptCount, FailedPasswordAttemptWindowStart, FailedPasswordAnswerAttemptCount, FailedPasswordAnswerAttemptWindowStart);
CREATE TABLE Student(UserId guid, FirstName, LastName, DateofBirth, Gender, Generation, Address);
INSERT INTO Users VALUES(x'0102030405060708090a0b0c0d0e0f10', '13520001', '/', 'budi@example.com', '', 'budi1234', '', '', 1,
  '2026-08-01', '2026-08-01', '2026-08-01', '2026-08-01', 0, 0, '2026-08-01', 0, '2026-08-01', 0, '2026-08-01');
INSERT INTO Student VALUES(x'0102030405060708090a0b0c0d0e0f10', 'Budi', 'Santoso', '2005-04-17', 'M', '2020', 'Jl. Ganesha 10, Bandung');
