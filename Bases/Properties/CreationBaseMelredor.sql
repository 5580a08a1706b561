-- Création de la base MELREDOR.sdf : groupes, utilisateurs, autorisations, journal des événements, contacts
CREATE TABLE Groupes (
    Groupe_Code INT IDENTITY(1,1) PRIMARY KEY,
    Groupe_Nom NVARCHAR(100) NOT NULL,
    Groupe_Description NVARCHAR(255));

CREATE TABLE Utilisateurs (
    Utilisateur_Code INT IDENTITY(1,1) PRIMARY KEY,
    Utilisateur_Login NVARCHAR(50) NOT NULL,
    Utilisateur_Nom NVARCHAR(100),
    Utilisateur_Prenom NVARCHAR(100),
    Utilisateur_Password NVARCHAR(20),
    Utilisateur_DatePassword DATETIME,
    Utilisateur_Groupe_Code INT NOT NULL);

CREATE TABLE Autorisations (
    Autorisation_Groupe_Code INT NOT NULL,
    Autorisation_Action_Code INT NOT NULL);

CREATE TABLE Evenements (
    Evenement_Code INT IDENTITY(1,1) PRIMARY KEY,
    Evenement_Date DATETIME NOT NULL,
    Evenement_Utilisateur NVARCHAR(50),
    Evenement_Type INT NOT NULL,
    Evenement_Source INT,
    Evenement_Produit NVARCHAR(255),
    Evenement_Description NVARCHAR(4000),
    Evenement_Details NTEXT);

CREATE TABLE Contacts (
    Contact_Index INT IDENTITY(1,1) PRIMARY KEY,
    Contact_Image NVARCHAR(255),
    Contact_Societe NVARCHAR(100),
    Contact_Nom NVARCHAR(100),
    Contact_Prenom NVARCHAR(100),
    Contact_Adresse NVARCHAR(255),
    Contact_Telephone NVARCHAR(50),
    Contact_Fax NVARCHAR(50),
    Contact_Mail NVARCHAR(100),
    Contact_Type NVARCHAR(20));

INSERT INTO Groupes (Groupe_Nom, Groupe_Description) VALUES ('None', '');

INSERT INTO Groupes (Groupe_Nom, Groupe_Description) VALUES ('Admins', '');

INSERT INTO Autorisations (Autorisation_Groupe_Code, Autorisation_Action_Code)
    SELECT 2, 1 UNION SELECT 2, 2 UNION SELECT 2, 3 UNION SELECT 2, 4 UNION SELECT 2, 5 UNION SELECT 2, 6
    UNION SELECT 2, 101 UNION SELECT 2, 102 UNION SELECT 2, 103 UNION SELECT 2, 104 UNION SELECT 2, 105
    UNION SELECT 2, 1001 UNION SELECT 2, 1002 UNION SELECT 2, 1003 UNION SELECT 2, 1004 UNION SELECT 2, 1005 UNION SELECT 2, 1006
    UNION SELECT 2, 1007 UNION SELECT 2, 1008 UNION SELECT 2, 1009 UNION SELECT 2, 1010 UNION SELECT 2, 1011 UNION SELECT 2, 1012;

INSERT INTO Utilisateurs (Utilisateur_Login, Utilisateur_Nom, Utilisateur_Prenom, Utilisateur_Password, Utilisateur_DatePassword, Utilisateur_Groupe_Code)
    VALUES ('admin', 'admin', '', 'admin', NULL, 2);
