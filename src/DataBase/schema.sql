-- Tables that the library reads and writes. Table names keep the case that the code writes.
CREATE TABLE IF NOT EXISTS rodzaj (
  id_rodzaju BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  numer BIGINT NOT NULL,
  nazwa VARCHAR(255) NOT NULL,
  status INT NOT NULL
);

CREATE TABLE IF NOT EXISTS Powiazanie_czynnosc_rodzaj (
  id_powiazania BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_czynnosci BIGINT NOT NULL,
  id_rodzaju BIGINT NOT NULL,
  czy_nadrzedny TINYINT NOT NULL
);

CREATE TABLE IF NOT EXISTS klient_kasa (
  id_klienta BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY
);

CREATE TABLE IF NOT EXISTS kasa_wydala (
  id_dowodu BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  id_klienta BIGINT NOT NULL DEFAULT 0
);
