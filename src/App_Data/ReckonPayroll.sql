-- The payroll database of MvcApp_Kendo on MariaDB, with the user of Web.config's connection string.
CREATE DATABASE IF NOT EXISTS ReckonPayroll CHARACTER SET utf8mb4;
USE ReckonPayroll;

CREATE TABLE IF NOT EXISTS Titles (Id INT NOT NULL PRIMARY KEY, Name VARCHAR(50) NOT NULL);
CREATE TABLE IF NOT EXISTS People (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FirstName VARCHAR(50), LastName VARCHAR(50), DateOfBirth DATETIME NOT NULL,
  TitleId INT NOT NULL, FOREIGN KEY (TitleId) REFERENCES Titles(Id));
CREATE TABLE IF NOT EXISTS Employees (
  Id INT NOT NULL PRIMARY KEY, Reference VARCHAR(50), WeeklyHours DECIMAL(9,2),
  IsDeleted TINYINT(1) NOT NULL DEFAULT 0, FOREIGN KEY (Id) REFERENCES People(Id));
CREATE TABLE IF NOT EXISTS Appointments (Id INT NOT NULL PRIMARY KEY);
CREATE TABLE IF NOT EXISTS MartialStatus (Id INT NOT NULL PRIMARY KEY);

INSERT IGNORE INTO Titles (Id, Name) VALUES (1, 'Mr'), (2, 'Mrs'), (3, 'Ms'), (4, 'Dr');

CREATE USER IF NOT EXISTS 'payroll'@'localhost' IDENTIFIED BY 'payroll';
CREATE USER IF NOT EXISTS 'payroll'@'127.0.0.1' IDENTIFIED BY 'payroll';
GRANT ALL ON ReckonPayroll.* TO 'payroll'@'localhost', 'payroll'@'127.0.0.1';
