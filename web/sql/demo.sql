-- Demo database of the web site (web/settings). Re-runnable: drops and refills its tables.
-- password_hash = what ws_authentication.CreatePasswordHash gives for passwordHashMethod="sha256":
-- the SHA-256 of the UTF-8 password as lowercase hex, e.g.
--   python3 -c "import hashlib; print(hashlib.sha256('alice123'.encode()).hexdigest())"
drop table if exists audit_log, documents, order_items, orders, products, customers, app_users cascade;

create extension if not exists unaccent;  -- for the folder filter's noDiacritics comparison (unaccent(x))

create table app_users (user_id serial primary key, login_name text unique not null, password_hash text not null, user_role text not null, dept text);
create table customers (id serial primary key, name text not null, city text, credit integer, created date, email text, active boolean not null default true);
create table products (id serial primary key, name text not null, last_ordered date);
create table orders (id serial primary key, customer_id integer not null references customers, note text, qty integer, created date not null default current_date);
create table order_items (order_id integer references orders, product_id integer references products, qty integer, primary key (order_id, product_id));
create table documents (id serial primary key, file_name text not null, ext text not null, content bytea not null);
create table audit_log (id serial primary key, customer_id integer, note text, created timestamp not null default now());

insert into app_users (login_name, password_hash, user_role, dept) values
  ('alice', '4e40e8ffe0ee32fa53e139147ed559229a5930f89c2204706fc174beb36210b3', 'clerk,viewer', 'sales'),  -- alice123
  ('bob',   '8d059c3640b97180dd2ee453e20d34ab0cb0f2eccbe87d01915a8e578a202b11', 'viewer', 'support');      -- bob123

insert into customers (name, city, credit, created, email, active) values
  ('Jan Novák', 'Praha', 1200, '2023-03-15', 'novak@example.com', true),
  ('Žofie Dvořáková', 'Brno', 300, '2023-11-02', 'dvorakova@example.com', true),
  ('Petr Černý', 'Praha', 0, '2024-01-20', 'cerny@example.com', true),
  ('Eva Malá', 'Ostrava', 5000, '2024-06-30', 'mala@example.com', true),
  ('Karel Starý', 'Plzeň', 50, '2022-08-08', 'stary@example.com', false);

insert into products (name) values ('Šroubovák'), ('Kladivo'), ('Pila');

insert into orders (customer_id, note, qty, created) values
  (1, 'První objednávka', 2, '2024-02-01'),
  (1, 'Doobjednávka', 1, '2024-05-10'),
  (2, 'Spěchá', 5, '2024-07-01');

insert into order_items (order_id, product_id, qty) values (1, 1, 2), (1, 2, 1), (3, 3, 5);

insert into documents (file_name, ext, content) values
  ('navod', 'txt', convert_to('Dobrý den, toto je demo soubor ke stažení.', 'UTF8'));
