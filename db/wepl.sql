-- Datenbank des Wedding Planer (MariaDB / MySQL)
-- Anlegen mit: mariadb -u root < db/wepl.sql
-- Legt die Datenbank und den Benutzer an, die App.config nennt (Database, Username, Password).

CREATE DATABASE IF NOT EXISTS wepl CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'wepl'@'localhost' IDENTIFIED BY 'wepl';
CREATE USER IF NOT EXISTS 'wepl'@'127.0.0.1' IDENTIFIED BY 'wepl';
GRANT ALL PRIVILEGES ON wepl.* TO 'wepl'@'localhost';
GRANT ALL PRIVILEGES ON wepl.* TO 'wepl'@'127.0.0.1';
FLUSH PRIVILEGES;
USE wepl;

-- Hochzeiten; eine neue Hochzeit ist eine Demo, bis ein Schlüssel sie freischaltet
CREATE TABLE IF NOT EXISTS global_weddings (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100) NOT NULL,
  sign VARCHAR(255) NOT NULL DEFAULT '',
  date_standesamt DATETIME NOT NULL DEFAULT '2000-01-01 00:00:00',
  location_standesamt VARCHAR(255) NOT NULL DEFAULT '',
  date_party DATETIME NOT NULL DEFAULT '2000-01-01 00:00:00',
  location_party VARCHAR(255) NOT NULL DEFAULT '',
  date_churchwedding DATETIME NOT NULL DEFAULT '2000-01-01 00:00:00',
  location_church VARCHAR(255) NOT NULL DEFAULT '',
  creationdate DATETIME NULL,
  url VARCHAR(255) NOT NULL DEFAULT '',
  settings VARCHAR(100) NOT NULL DEFAULT '',
  demo VARCHAR(5) NOT NULL DEFAULT 'true'
);

-- Benutzer; password ist der MD5-Hash, permissions der Rechtestring (100 Ziffern)
CREATE TABLE IF NOT EXISTS global_user (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100) NOT NULL,
  password VARCHAR(32) NOT NULL,
  lastlogin DATETIME NULL,
  permissions VARCHAR(100) NOT NULL,
  `group` VARCHAR(100) NOT NULL DEFAULT '',
  email VARCHAR(255) NOT NULL DEFAULT '',
  id_wedding INT NOT NULL,
  wepl_version VARCHAR(20) NOT NULL DEFAULT '',
  wepl_date VARCHAR(20) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS wepl_dates (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_wedding INT NOT NULL,
  eventdate DATETIME NOT NULL,
  name VARCHAR(100) NOT NULL,
  countdown INT NOT NULL DEFAULT 0
);

-- Aufgaben; id_wedding = 0 sind die Vorlagen einer neuen Hochzeit (Fälligkeit ab 1999-12-01 rückwärts gezählt)
CREATE TABLE IF NOT EXISTS wepl_tasks (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_wedding INT NOT NULL,
  task VARCHAR(255) NOT NULL,
  due DATETIME NOT NULL,
  responsible VARCHAR(100) NOT NULL DEFAULT '',
  notes TEXT NULL,
  isfinished VARCHAR(4) NOT NULL DEFAULT 'nein',
  access VARCHAR(10) NOT NULL DEFAULT 'full',
  modifydate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS wepl_messages (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_wedding INT NOT NULL,
  id_user INT NOT NULL,
  message TEXT NULL,
  title VARCHAR(255) NOT NULL DEFAULT '',
  type VARCHAR(10) NOT NULL DEFAULT 'note',
  `read` VARCHAR(5) NOT NULL DEFAULT 'false',
  createdate DATETIME NULL
);

-- Versionen für das Update
CREATE TABLE IF NOT EXISTS wepl_options (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  actual_version VARCHAR(20) NOT NULL,
  date VARCHAR(20) NOT NULL DEFAULT '',
  files_changed TEXT NULL,
  modules_changed TEXT NULL
);

-- Produktschlüssel; sent = 'true', sobald WePl Admin ihn verschickt hat
CREATE TABLE IF NOT EXISTS wepl_productkeys (
  productkey VARCHAR(29) NOT NULL PRIMARY KEY,
  sent VARCHAR(5) NOT NULL DEFAULT 'false'
);

CREATE TABLE IF NOT EXISTS wepl_guests (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_wedding INT NOT NULL,
  famname VARCHAR(255) NOT NULL DEFAULT '',
  state INT NOT NULL DEFAULT 0,
  placement INT NOT NULL DEFAULT 0,
  category VARCHAR(100) NOT NULL DEFAULT '',
  notes TEXT NULL,
  street VARCHAR(255) NOT NULL DEFAULT '',
  plz VARCHAR(10) NOT NULL DEFAULT '',
  ort VARCHAR(100) NOT NULL DEFAULT '',
  telnr VARCHAR(50) NOT NULL DEFAULT ''
);

-- eine Zeile je Gast, der untergebracht wird
CREATE TABLE IF NOT EXISTS wepl_beds_need (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_wedding INT NOT NULL,
  id_guests INT NOT NULL,
  firstname VARCHAR(100) NOT NULL DEFAULT '',
  lastname VARCHAR(100) NOT NULL DEFAULT '',
  category INT NOT NULL DEFAULT 0,
  numofnights INT NOT NULL DEFAULT 0,
  age INT NOT NULL DEFAULT 0
);

-- eine Zeile je Bett, das eine Gästegruppe anbietet; id_link_person = wer dort schläft
CREATE TABLE IF NOT EXISTS wepl_beds_exist (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_wedding INT NOT NULL,
  id_guests INT NOT NULL,
  category INT NOT NULL DEFAULT 0,
  id_link_person INT NULL
);

CREATE TABLE IF NOT EXISTS wepl_dispatching (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_wedding INT NOT NULL
);

CREATE TABLE IF NOT EXISTS wepl_timetable (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_wedding INT NOT NULL,
  datetime DATETIME NOT NULL,
  duration VARCHAR(20) NOT NULL DEFAULT '',
  type VARCHAR(20) NOT NULL DEFAULT '',
  visiblefor VARCHAR(10) NOT NULL DEFAULT 'full',
  creator VARCHAR(100) NOT NULL DEFAULT '',
  name VARCHAR(255) NOT NULL DEFAULT '',
  description TEXT NULL
);

CREATE TABLE IF NOT EXISTS hp_blog (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_wedding INT NOT NULL
);

CREATE TABLE IF NOT EXISTS hp_guestbook (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_wedding INT NOT NULL
);

-- Aufgabenvorlagen: Abstand von due zu 1999-12-01 = Tage vor dem Standesamt
INSERT INTO wepl_tasks (id_wedding, task, due, responsible, access)
SELECT * FROM (
  SELECT 0 AS w, 'Standesamt anfragen' AS t, '2000-12-01 00:00:00' AS d, 'Brautpaar' AS r, 'full' AS a UNION ALL
  SELECT 0, 'Location für die Feier buchen', '2000-10-01 00:00:00', 'Brautpaar', 'full' UNION ALL
  SELECT 0, 'Einladungen verschicken', '2000-06-01 00:00:00', 'Brautpaar', 'full' UNION ALL
  SELECT 0, 'Ringe aussuchen', '2000-04-01 00:00:00', 'Brautpaar', 'full' UNION ALL
  SELECT 0, 'Sitzordnung festlegen', '2000-01-01 00:00:00', 'Trauzeugen', 'full'
) AS vorlagen
WHERE NOT EXISTS (SELECT 1 FROM wepl_tasks WHERE id_wedding = 0);
