-- Stand-in for a Netezza server: the test database on the local PostgreSQL server. A Netezza
-- database is a schema here (GUNA, SALES, HR), and the Netezza catalog views that xml/Netezza.xml
-- queries (_V_DATABASE, _V_TABLE, _V_VIEW, _V_RELATION_COLUMN) read PostgreSQL's own catalog, so
-- they list what really exists, with names upper-cased as Netezza reports them.
-- Loaded by stubs/setup-db.sh as the role guna; running it again starts the data afresh.
SET ROLE guna;
SET client_min_messages = warning;

DROP SCHEMA IF EXISTS guna, sales, hr CASCADE;
CREATE SCHEMA guna;
CREATE SCHEMA sales;
CREATE SCHEMA hr;

CREATE TABLE guna.customers (
    customer_id integer PRIMARY KEY,
    name varchar(40) NOT NULL,
    city varchar(30),
    joined date
);
INSERT INTO guna.customers
SELECT i, 'Customer ' || i, (ARRAY['Pune', 'Oslo', 'Lima', 'Kyiv'])[1 + i % 4], DATE '2020-01-01' + i
FROM generate_series(1, 250) AS i;

CREATE TABLE guna.orders (
    order_id integer PRIMARY KEY,
    customer_id integer REFERENCES guna.customers,
    amount numeric(10, 2),
    note varchar(40)
);
INSERT INTO guna.orders
SELECT i, 1 + i % 250, (i * 37 % 1000) / 10.0, CASE WHEN i % 5 = 0 THEN NULL ELSE 'order ' || i END
FROM generate_series(1, 600) AS i;

CREATE VIEW guna.customer_orders AS
SELECT c.customer_id, c.name, count(o.order_id) AS orders, sum(o.amount) AS total
FROM guna.customers c LEFT JOIN guna.orders o ON o.customer_id = c.customer_id
GROUP BY c.customer_id, c.name;

CREATE TABLE sales.regions (region_id integer PRIMARY KEY, region varchar(20));
INSERT INTO sales.regions VALUES (1, 'North'), (2, 'South'), (3, 'East'), (4, 'West');

CREATE TABLE sales.targets (region_id integer REFERENCES sales.regions, year integer, target numeric(12, 2));
INSERT INTO sales.targets SELECT r, y, r * 1000 + y FROM generate_series(1, 4) r, generate_series(2020, 2025) y;

CREATE TABLE hr.employees (employee_id integer PRIMARY KEY, name varchar(40), salary numeric(10, 2));
INSERT INTO hr.employees VALUES (1, 'Asha', 5200), (2, 'Bjorn', 4800), (3, 'Carmen', 6100);

CREATE OR REPLACE VIEW public._v_database AS
SELECT upper(n.nspname)::varchar(128) AS database, upper(pg_get_userbyid(n.nspowner))::varchar(128) AS owner
FROM pg_namespace n
WHERE n.nspname NOT LIKE 'pg\_%' AND n.nspname NOT IN ('information_schema', 'public');

CREATE OR REPLACE VIEW public._v_table AS
SELECT upper(n.nspname)::varchar(128) AS database, upper(c.relname)::varchar(128) AS tablename,
       upper(pg_get_userbyid(c.relowner))::varchar(128) AS owner, 'TABLE'::varchar(20) AS objtype
FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
WHERE c.relkind = 'r' AND n.nspname NOT LIKE 'pg\_%' AND n.nspname NOT IN ('information_schema', 'public');

CREATE OR REPLACE VIEW public._v_view AS
SELECT upper(n.nspname)::varchar(128) AS database, upper(c.relname)::varchar(128) AS viewname,
       upper(pg_get_userbyid(c.relowner))::varchar(128) AS owner, pg_get_viewdef(c.oid)::varchar(4000) AS definition,
       'VIEW'::varchar(20) AS objtype
FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
WHERE c.relkind = 'v' AND n.nspname NOT LIKE 'pg\_%' AND n.nspname NOT IN ('information_schema', 'public');

CREATE OR REPLACE VIEW public._v_relation_column AS
SELECT upper(n.nspname)::varchar(128) AS database, upper(c.relname)::varchar(128) AS name,
       a.attnum::integer AS attnum, upper(a.attname)::varchar(128) AS attname,
       format_type(a.atttypid, a.atttypmod)::varchar(128) AS format_type, a.attnotnull AS attnotnull
FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace
WHERE a.attnum > 0 AND NOT a.attisdropped AND c.relkind IN ('r', 'v')
  AND n.nspname NOT LIKE 'pg\_%' AND n.nspname NOT IN ('information_schema', 'public');
