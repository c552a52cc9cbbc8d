-- Schema der HerkulesSys-Datenbank: alle Tabellen und Spalten, die das Mapping und die SQL-Befehle von DalHerkulesSys nennen.
-- Einmal gegen eine leere Datenbank ausführen (z. B. CREATE DATABASE HerkulesSys; danach dieses Skript in HerkulesSys).

CREATE TABLE dbo.Programme (
	ProgrammId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_Programme PRIMARY KEY,
	Bezeichnung NVARCHAR(255) NOT NULL
);

CREATE TABLE dbo.Module (
	ModulId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_Module PRIMARY KEY,
	Bezeichnung NVARCHAR(250) NOT NULL
);

CREATE TABLE dbo.ProgrammModule (
	ProgrammId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_ProgrammModule_Programme REFERENCES dbo.Programme (ProgrammId),
	ModulId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_ProgrammModule_Module REFERENCES dbo.Module (ModulId),
	CONSTRAINT PK_ProgrammModule PRIMARY KEY (ProgrammId, ModulId)
);

CREATE TABLE dbo.OptionsKategorien (
	KategorienId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_OptionsKategorien PRIMARY KEY,
	Bezeichnung NVARCHAR(250) NOT NULL,
	ElternKategorieId UNIQUEIDENTIFIER NULL CONSTRAINT FK_OptionsKategorien_OptionsKategorien REFERENCES dbo.OptionsKategorien (KategorienId)
);

CREATE TABLE dbo.Optionen (
	OptionenId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_Optionen PRIMARY KEY,
	Name NVARCHAR(250) NOT NULL,
	DefaultValue NVARCHAR(MAX) NULL,
	DataTypeName NVARCHAR(250) NOT NULL,
	UpdateDatum DATETIME NOT NULL,
	Archiv BIT NOT NULL,
	KategorienId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_Optionen_OptionsKategorien REFERENCES dbo.OptionsKategorien (KategorienId)
);

CREATE TABLE dbo.OptionsArt (
	OptionsArtenId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_OptionsArt PRIMARY KEY,
	OptionenId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_OptionsArt_Optionen REFERENCES dbo.Optionen (OptionenId),
	OptionsArt INT NOT NULL
);

CREATE TABLE dbo.ModulOptionen (
	ModulId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_ModulOptionen_Module REFERENCES dbo.Module (ModulId),
	OptionenId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_ModulOptionen_Optionen REFERENCES dbo.Optionen (OptionenId),
	CONSTRAINT PK_ModulOptionen PRIMARY KEY (ModulId, OptionenId)
);

CREATE TABLE dbo.RechteKategorien (
	KategorienId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_RechteKategorien PRIMARY KEY,
	Bezeichnung NVARCHAR(250) NOT NULL,
	ElternKategorienId UNIQUEIDENTIFIER NULL CONSTRAINT FK_RechteKategorien_RechteKategorien REFERENCES dbo.RechteKategorien (KategorienId)
);

CREATE TABLE dbo.Rechte (
	RechteId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_Rechte PRIMARY KEY,
	Bezeichnung NVARCHAR(255) NOT NULL,
	Beschreibung NVARCHAR(MAX) NULL,
	KategorienId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_Rechte_RechteKategorien REFERENCES dbo.RechteKategorien (KategorienId)
);

CREATE TABLE dbo.ModulRechte (
	ModulId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_ModulRechte_Module REFERENCES dbo.Module (ModulId),
	RechteId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_ModulRechte_Rechte REFERENCES dbo.Rechte (RechteId),
	CONSTRAINT PK_ModulRechte PRIMARY KEY (ModulId, RechteId)
);

CREATE TABLE dbo.Filialen (
	FilialenId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_Filialen PRIMARY KEY,
	Bezeichnung NVARCHAR(250) NOT NULL,
	AdressenId UNIQUEIDENTIFIER NULL
);

CREATE TABLE dbo.Terminals (
	TerminalId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_Terminals PRIMARY KEY,
	Bezeichnung NVARCHAR(250) NOT NULL,
	Beschreibung NVARCHAR(MAX) NULL,
	FilialenId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_Terminals_Filialen REFERENCES dbo.Filialen (FilialenId)
);

CREATE TABLE dbo.Computer (
	ComputerId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_Computer PRIMARY KEY,
	Bezeichnung NVARCHAR(250) NOT NULL,
	Domainname NVARCHAR(250) NULL
);

CREATE TABLE dbo.Benutzer (
	BenutzerId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_Benutzer PRIMARY KEY,
	Name NVARCHAR(250) NOT NULL,
	LoginName NVARCHAR(250) NOT NULL,
	EMail NVARCHAR(250) NULL,
	Password NVARCHAR(MAX) NULL,
	AdressenId UNIQUEIDENTIFIER NULL
);

CREATE TABLE dbo.Benutzergruppen (
	BenutzergruppenId UNIQUEIDENTIFIER NOT NULL CONSTRAINT PK_Benutzergruppen PRIMARY KEY
);

CREATE TABLE dbo.BenutzergruppenMitglieder (
	BenutzergruppenId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_BenutzergruppenMitglieder_BenutzerGruppen REFERENCES dbo.Benutzergruppen (BenutzergruppenId),
	BenutzerId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_BenutzergruppenMitglieder_Benutzer REFERENCES dbo.Benutzer (BenutzerId),
	CONSTRAINT PK_BenutzergruppenMitglieder PRIMARY KEY (BenutzergruppenId, BenutzerId)
);

CREATE TABLE dbo.BenutzerProgrammAbfragen (
	AbfrageId UNIQUEIDENTIFIER NOT NULL,
	ProgrammId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_BenutzerProgrammAbfragen_Programme REFERENCES dbo.Programme (ProgrammId),
	BenutzerId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_BenutzerProgrammAbfragen_Benutzer REFERENCES dbo.Benutzer (BenutzerId),
	ErneutNachfragen BIT NOT NULL,
	AutoAntwort INT NULL,
	CONSTRAINT PK_BenutzerProgrammAbfragen PRIMARY KEY (AbfrageId, ProgrammId, BenutzerId)
);

CREATE TABLE dbo.ComputerOptionen (
	ComputerId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_ComputerOptionen_Computer REFERENCES dbo.Computer (ComputerId),
	OptionenId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_ComputerOptionen_Optionen REFERENCES dbo.Optionen (OptionenId),
	ProgrammId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_ComputerOptionen_Programme REFERENCES dbo.Programme (ProgrammId),
	Wert NVARCHAR(MAX) NOT NULL,
	UpdateDatum DATETIME NOT NULL,
	Archiv BIT NOT NULL,
	CONSTRAINT PK_ComputerOptionen PRIMARY KEY (ComputerId, OptionenId, ProgrammId)
);

CREATE TABLE dbo.TerminalOptionen (
	TerminalId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_TerminalOptionen_Terminals REFERENCES dbo.Terminals (TerminalId),
	OptionenId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_TerminalOptionen_Optionen REFERENCES dbo.Optionen (OptionenId),
	ProgrammId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_TerminalOptionen_Programme REFERENCES dbo.Programme (ProgrammId),
	Wert NVARCHAR(MAX) NOT NULL,
	UpdateDatum DATETIME NOT NULL,
	Archiv BIT NOT NULL,
	CONSTRAINT PK_TerminalOptionen PRIMARY KEY (TerminalId, OptionenId, ProgrammId)
);

CREATE TABLE dbo.BenutzerOptionen (
	BenutzerId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_BenutzerOptionen_Benutzer REFERENCES dbo.Benutzer (BenutzerId),
	OptionenId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_BenutzerOptionen_Optionen REFERENCES dbo.Optionen (OptionenId),
	ProgrammId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_BenutzerOptionen_Programme REFERENCES dbo.Programme (ProgrammId),
	Wert NVARCHAR(MAX) NOT NULL,
	UpdateDatum DATETIME NOT NULL,
	Archiv BIT NOT NULL,
	CONSTRAINT PK_BenutzerOptionen PRIMARY KEY (BenutzerId, OptionenId, ProgrammId)
);

CREATE TABLE dbo.FilialOptionen (
	FilialId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_FilialOptionen_Filialen REFERENCES dbo.Filialen (FilialenId),
	OptionenId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_FilialOptionen_Optionen REFERENCES dbo.Optionen (OptionenId),
	ProgrammId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_FilialOptionen_Programme REFERENCES dbo.Programme (ProgrammId),
	Wert NVARCHAR(MAX) NOT NULL,
	UpdateDatum DATETIME NOT NULL,
	Archiv BIT NOT NULL,
	CONSTRAINT PK_FilialOptionen PRIMARY KEY (FilialId, OptionenId, ProgrammId)
);

CREATE TABLE dbo.FilialRechte (
	Filialenid UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_FilialRechte_Filialen REFERENCES dbo.Filialen (FilialenId),
	RechteId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_FilialRechte_Rechte REFERENCES dbo.Rechte (RechteId),
	ProgrammId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_FilialRechte_Programme REFERENCES dbo.Programme (ProgrammId),
	IstErlaubt BIT NOT NULL,
	IstVerweigert BIT NOT NULL,
	UpdateDatum DATETIME NOT NULL,
	Archiv BIT NOT NULL,
	CONSTRAINT PK_FilialRechte PRIMARY KEY (Filialenid, RechteId, ProgrammId)
);

CREATE TABLE dbo.ComputerRechte (
	ComputerId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_ComputerRechte_Computer REFERENCES dbo.Computer (ComputerId),
	RechteId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_ComputerRechte_Rechte REFERENCES dbo.Rechte (RechteId),
	ProgrammId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_ComputerRechte_Programme REFERENCES dbo.Programme (ProgrammId),
	IstErlaubt BIT NOT NULL,
	IstVerweigert BIT NOT NULL,
	UpdateDatum DATETIME NOT NULL,
	Archiv BIT NOT NULL,
	CONSTRAINT PK_ComputerRechte PRIMARY KEY (ComputerId, RechteId, ProgrammId)
);

CREATE TABLE dbo.TerminalRechte (
	TerminalId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_TerminalRechte_Terminals REFERENCES dbo.Terminals (TerminalId),
	RechteId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_TerminalRechte_Rechte REFERENCES dbo.Rechte (RechteId),
	ProgrammId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_TerminalRechte_Programme REFERENCES dbo.Programme (ProgrammId),
	IstErlaubt BIT NOT NULL,
	IstVerweigert BIT NOT NULL,
	UpdateDatum DATETIME NOT NULL,
	Archiv BIT NOT NULL,
	CONSTRAINT PK_TerminalRechte PRIMARY KEY (TerminalId, RechteId, ProgrammId)
);

CREATE TABLE dbo.BenutzergruppenRechte (
	BenutzergruppenId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_BenutzergruppenRechte_Benutzergruppen REFERENCES dbo.Benutzergruppen (BenutzergruppenId),
	RechteId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_BenutzergruppenRechte_Rechte REFERENCES dbo.Rechte (RechteId),
	ProgrammId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_BenutzergruppenRechte_Programme REFERENCES dbo.Programme (ProgrammId),
	IstErlaubt BIT NOT NULL,
	IstVerweigert BIT NOT NULL,
	UpdateDatum DATETIME NOT NULL,
	Archiv BIT NOT NULL,
	CONSTRAINT PK_BenutzergruppenRechte PRIMARY KEY (BenutzergruppenId, RechteId, ProgrammId)
);

CREATE TABLE dbo.BenutzerRechte (
	BenutzerId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_BenutzerRechte_Benutzer REFERENCES dbo.Benutzer (BenutzerId),
	RechteId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_BenutzerRechte_Rechte REFERENCES dbo.Rechte (RechteId),
	ProgrammId UNIQUEIDENTIFIER NOT NULL CONSTRAINT FK_BenutzerRechte_Programme REFERENCES dbo.Programme (ProgrammId),
	IstErlaubt BIT NOT NULL,
	IstVerweigert BIT NOT NULL,
	UpdateDatum DATETIME NOT NULL,
	Archiv BIT NOT NULL,
	CONSTRAINT PK_BenutzerRechte PRIMARY KEY (BenutzerId, RechteId, ProgrammId)
);
