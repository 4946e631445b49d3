CREATE TABLE IF NOT EXISTS shipment (
  id INT AUTO_INCREMENT PRIMARY KEY,
  bol_no VARCHAR(20) NOT NULL,
  ship_date DATETIME,
  st_name VARCHAR(60),
  st_addr_1 VARCHAR(60),
  st_city VARCHAR(60),
  pick_flag TINYINT(1),
  dg_flag TINYINT(1),
  pick_email VARCHAR(80)
);

CREATE TABLE IF NOT EXISTS claim (
  bol_no VARCHAR(20) NOT NULL,
  claim_no VARCHAR(20),
  vendor_ra VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS volume (
  bol_no VARCHAR(20) NOT NULL,
  length DOUBLE,
  width DOUBLE,
  height DOUBLE,
  weight DOUBLE
);

CREATE TABLE IF NOT EXISTS commands (
  command CHAR(1),
  bol_no VARCHAR(20),
  claims_associate VARCHAR(60),
  add_date DATETIME,
  heated TINYINT(1),
  liftgate TINYINT(1),
  reqdate DATETIME,
  early DATETIME,
  latest DATETIME,
  email VARCHAR(80),
  phone VARCHAR(30),
  notes1 VARCHAR(80),
  notes2 VARCHAR(80)
);
