// Stand-in for SQL Server's built-in behaviour that a text rewrite can't give: the functions,
// operators and catalog views that the T-SQL in src/ relies on, created in PostgreSQL by
// TSqlConnection on first connect. The script is idempotent.
namespace SqlServer
{
    internal static class TSqlFunctions
    {
        /// <summary>
        /// SYSOBJECTS here lists only tables, views and functions, with upper-cased names and every
        /// function typed 'P'. SQL Server's view also lists constraints and other objects, keeps
        /// each name as created, and types functions apart from procedures.
        /// </summary>
        public const string Script = @"
SELECT pg_advisory_xact_lock(7715001);
CREATE EXTENSION IF NOT EXISTS citext;

-- '+' on strings (T-SQL concatenation; NULL gives NULL as in T-SQL).
CREATE OR REPLACE FUNCTION tsql_concat(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1 || $2';
-- LIKE on a number compares its text, as T-SQL converts it.
CREATE OR REPLACE FUNCTION tsql_like(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::text LIKE $2';
CREATE OR REPLACE FUNCTION tsql_not_like(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::text NOT LIKE $2';
-- STUFF(s, start, length, insert).
CREATE OR REPLACE FUNCTION stuff(text, integer, integer, text) RETURNS text LANGUAGE sql IMMUTABLE
    AS 'SELECT overlay($1 placing $4 from $2 for $3)';
DO $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
        CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = tsql_concat);
    END IF;
    IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '~~' AND oprleft = 'numeric'::regtype) THEN
        CREATE OPERATOR ~~ (LEFTARG = numeric, RIGHTARG = text, FUNCTION = tsql_like);
        CREATE OPERATOR !~~ (LEFTARG = numeric, RIGHTARG = text, FUNCTION = tsql_not_like);
    END IF;
END
$$;

-- SYSOBJECTS: tables, views and functions of the current schema, named in upper case.
CREATE OR REPLACE VIEW sysobjects AS
    SELECT upper(c.relname)::citext AS name, c.oid::integer AS id, (CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END)::citext AS xtype
    FROM pg_class c WHERE c.relnamespace = current_schema()::regnamespace AND c.relkind IN ('r', 'v', 'p')
    UNION ALL
    SELECT upper(p.proname)::citext, p.oid::integer, 'P'::citext
    FROM pg_proc p WHERE p.pronamespace = current_schema()::regnamespace;

-- INFORMATION_SCHEMA.COLUMNS as T-SQL names it: upper-case names, T-SQL type names.
CREATE OR REPLACE VIEW tsql_columns AS
    SELECT upper(table_name)::citext AS table_name, upper(column_name)::citext AS column_name,
        (CASE WHEN udt_name IN ('citext', 'text', 'varchar', 'bpchar') THEN 'NVARCHAR'
              WHEN udt_name IN ('int2', 'int4', 'int8') THEN 'INT'
              WHEN udt_name = 'numeric' THEN 'DECIMAL'
              WHEN udt_name = 'timestamp' THEN 'DATETIME'
              ELSE upper(udt_name) END)::citext AS data_type,
        character_maximum_length::integer AS character_maximum_length, ordinal_position::integer AS ordinal_position
    FROM information_schema.columns WHERE table_schema = current_schema();
";
    }
}
