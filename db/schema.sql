-- Tables of the buyer side of the e-tendering site, with seed rows. Reloading it resets the data.
DROP TABLE IF EXISTS Bid, Tender, Profile, Login, City, State, Category;

CREATE TABLE State (StateId INT AUTO_INCREMENT PRIMARY KEY, StateName VARCHAR(50) NOT NULL);
CREATE TABLE City (CityId INT AUTO_INCREMENT PRIMARY KEY, CityName VARCHAR(50) NOT NULL,
  StateId INT NOT NULL, FOREIGN KEY (StateId) REFERENCES State (StateId));
CREATE TABLE Category (CategoryId INT AUTO_INCREMENT PRIMARY KEY, CategoryName VARCHAR(50) NOT NULL);
CREATE TABLE Login (Email VARCHAR(100) PRIMARY KEY, Password VARCHAR(50) NOT NULL);
CREATE TABLE Profile (ProfileId INT AUTO_INCREMENT PRIMARY KEY, Email VARCHAR(100) NOT NULL UNIQUE,
  CompanyName VARCHAR(100), FirstName VARCHAR(50), LastName VARCHAR(50), Gender VARCHAR(10), Address VARCHAR(200),
  StateId INT, CityId INT, MobileNo VARCHAR(15), UserImage VARCHAR(200), HQ VARCHAR(50), HA VARCHAR(4),
  FOREIGN KEY (Email) REFERENCES Login (Email));
CREATE TABLE Tender (TenderId INT AUTO_INCREMENT PRIMARY KEY, Title VARCHAR(100) NOT NULL, CompanyName VARCHAR(100) NOT NULL,
  CategoryId INT NOT NULL, StateId INT NOT NULL, CityId INT NOT NULL, StartDate DATE NOT NULL, EndDate DATE NOT NULL,
  Amount DECIMAL(14,2) NOT NULL, Description VARCHAR(500), BidStatus VARCHAR(20) NOT NULL DEFAULT 'Open');
CREATE TABLE Bid (BidId INT AUTO_INCREMENT PRIMARY KEY, TenderId INT NOT NULL, ProfileId INT NOT NULL,
  BidCost DECIMAL(14,2) NOT NULL, BidDate DATE NOT NULL, BidStatus VARCHAR(20) NOT NULL, IsDone INT NOT NULL,
  FOREIGN KEY (TenderId) REFERENCES Tender (TenderId), FOREIGN KEY (ProfileId) REFERENCES Profile (ProfileId));

INSERT INTO State (StateName) VALUES ('Maharashtra'), ('Gujarat');
INSERT INTO City (CityName, StateId) VALUES ('Mumbai', 1), ('Pune', 1), ('Ahmedabad', 2), ('Surat', 2);
INSERT INTO Category (CategoryName) VALUES ('Construction'), ('IT Services'), ('Supplies');
INSERT INTO Login (Email, Password) VALUES ('buyer@example.com', 'buyer123'), ('second@example.com', 'second123');
INSERT INTO Profile (Email, CompanyName, FirstName, LastName, Gender, Address, StateId, CityId, MobileNo, UserImage, HQ, HA) VALUES
  ('buyer@example.com', 'Patel Infra', 'Asha', 'Patel', 'Female', '12 Hill Road', 1, 1, '9820012345', '~/UserImage/blank.jpg', 'Private Limited', '2009'),
  ('second@example.com', 'Shah Traders', 'Ravi', 'Shah', 'Male', '4 Ring Road', 2, 4, '9825054321', '~/UserImage/blank.jpg', 'Partnership', '2015');
INSERT INTO Tender (Title, CompanyName, CategoryId, StateId, CityId, StartDate, EndDate, Amount, Description, BidStatus) VALUES
  ('Road Resurfacing', 'Metro Builders', 1, 1, 1, CURDATE() - INTERVAL 10 DAY, CURDATE() + INTERVAL 20 DAY, 500000, 'Resurfacing of 4 km of city roads.', 'Open'),
  ('School Building Repair', 'Metro Builders', 1, 1, 2, CURDATE() - INTERVAL 5 DAY, CURDATE() + INTERVAL 10 DAY, 250000, 'Roof and plaster repair of a school.', 'Bidding Done'),
  ('Office Network Setup', 'Nexa Systems', 2, 2, 3, CURDATE() - INTERVAL 3 DAY, CURDATE() + INTERVAL 15 DAY, 120000, 'Cabling and switches for 80 desks.', 'Open'),
  ('Payroll Software', 'Nexa Systems', 2, 1, 1, CURDATE() - INTERVAL 2 DAY, CURDATE() + INTERVAL 30 DAY, 90000, 'Payroll for 300 staff.', 'Open'),
  ('Stationery Supply', 'Sunrise Traders', 3, 2, 4, CURDATE() - INTERVAL 1 DAY, CURDATE() + INTERVAL 7 DAY, 30000, 'Paper, pens and files for a year.', 'Open'),
  ('Hospital Linen Supply', 'Sunrise Traders', 3, 1, 2, CURDATE(), CURDATE() + INTERVAL 25 DAY, 75000, 'Bed linen for 200 beds.', 'Open'),
  ('Bridge Inspection', 'Gujarat Roadways', 1, 2, 4, CURDATE() - INTERVAL 7 DAY, CURDATE() + INTERVAL 5 DAY, 60000, 'Inspection of two river bridges.', 'Open'),
  ('Data Centre Cooling', 'Nexa Systems', 2, 2, 3, CURDATE() - INTERVAL 4 DAY, CURDATE() + INTERVAL 40 DAY, 300000, 'Cooling units for a server room.', 'Open'),
  ('Canal Desilting', 'Gujarat Roadways', 1, 2, 3, CURDATE() - INTERVAL 40 DAY, CURDATE() - INTERVAL 10 DAY, 400000, 'Desilting of 6 km of canal.', 'Open'),
  ('Printer Cartridges', 'Sunrise Traders', 3, 1, 1, CURDATE() - INTERVAL 30 DAY, CURDATE() - INTERVAL 2 DAY, 20000, 'Toner cartridges for 40 printers.', 'Open');
