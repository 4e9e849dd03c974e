-- Makes a fresh temple database, its user and the rows that the program needs to start.
DROP DATABASE IF EXISTS temple;
CREATE DATABASE temple CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'temple'@'localhost' IDENTIFIED BY 'temple';
GRANT ALL ON temple.* TO 'temple'@'localhost';
USE temple;

CREATE TABLE account (name varchar(50), password varchar(50) COLLATE utf8mb4_bin);
CREATE TABLE a1000 (a_name varchar(100));
CREATE TABLE acc (ano int, anum varchar(20), if_con int, a_money int, a_money_1 int);
CREATE TABLE ac1000 (name varchar(50));
CREATE TABLE ac3000 (cl_name varchar(10), name varchar(50));
CREATE TABLE ac4000 (name varchar(50));
CREATE TABLE a_c2000 (name varchar(50));
CREATE TABLE b1000 (ano int, tel varchar(30), address varchar(200), se1 varchar(50), se2 varchar(50));
CREATE TABLE b1100 (ano int, b1100_no int, name varchar(50), if_is boolean);
CREATE TABLE b2000 (ano int, bname varchar(50), btel1 varchar(30));
CREATE TABLE b3000 (ano int, bname varchar(50), bpos varchar(50), badd varchar(200), btel varchar(30));
CREATE TABLE c1000 (ano int, if_is boolean, c_year int);
CREATE TABLE c1100 (c1000_no int, p1_t varchar(50), p2 boolean, p3_t varchar(50), p4_t varchar(50));
CREATE TABLE c2000 (ctype varchar(50), if_is boolean, c_year int);
CREATE TABLE c4000 (ano int, anum varchar(20), c_date date, log_name varchar(50), num1 varchar(50));
CREATE TABLE c4100 (ano int, c1000_no int, b1100_no int, print_if boolean, f_name varchar(50),
  p1 boolean, p2 boolean, p3 boolean, p4 boolean, p5 boolean, p6 varchar(50),
  p_name varchar(50), total_m bigint, pp boolean);
CREATE TABLE h1000_t (name varchar(50), type int, y1 int, y2 int, y3 int, y4 int, y5 int);

INSERT INTO a1000 (a_name) VALUES ('本宮');
INSERT INTO account (name, password) VALUES ('admin', 'admin');
