CREATE TABLE Customers( PKId INTEGER PRIMARY KEY, Email TEXT UNIQUE NOT NULL, Password TEXT, Name TEXT, Address TEXT, Country TEXT, PhoneNumber TEXT, Fax TEXT );
CREATE TABLE Groups( IdGrupo INTEGER PRIMARY KEY, PKId1 INTEGER, PKId2 INTEGER, Fecha TEXT, Lugar TEXT, Telefono TEXT );
CREATE TABLE ContactReminder( PKId INTEGER, ListName TEXT, Name TEXT, DateRemind TEXT, CauseRemind TEXT, DayToRemind INTEGER, PRIMARY KEY( PKId, ListName, Name ) );
CREATE TABLE Categories( CategoryId INTEGER PRIMARY KEY, ParentCategoryId INTEGER, Name TEXT );
CREATE TABLE Products( PKId INTEGER PRIMARY KEY, CategoryId INTEGER, Name TEXT, Subject TEXT, Origin TEXT, IdReference TEXT, Price NUMERIC, Age INTEGER );
CREATE TABLE Orders( OrderId INTEGER PRIMARY KEY, CustomerId INTEGER, OrderDate TEXT DEFAULT CURRENT_TIMESTAMP );
CREATE TABLE OrderItems( OrderId INTEGER, PKId INTEGER, Quantity INTEGER, Price NUMERIC, Extended NUMERIC );
CREATE TABLE OrderSummary( OrderId INTEGER PRIMARY KEY, SubTotal NUMERIC, Tax NUMERIC, ShippingHandling NUMERIC, Total NUMERIC );

INSERT INTO Categories VALUES( 1, 0, 'Books' ), ( 2, 0, 'Toys' ), ( 3, 1, 'Tales' );
INSERT INTO Products VALUES( 1, 1, 'Atlas', 'Maps of the world', 'UK', 'BK-1', 24.90, 12 ),
	( 2, 3, 'Night Owl', 'Owls at night', 'ES', 'BK-2', 9.50, 4 ),
	( 3, 2, 'Wooden Owl', 'A carved toy', 'ES', 'TY-3', 15.00, 3 ),
	( 4, 2, 'Globe', 'A "world" puzzle', 'DE', 'TY-4', 30.00, 10 );
