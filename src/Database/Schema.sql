-- Database schema (PostgreSQL). Apply with: psql -f src/Database/Schema.sql

-- Users and roles (sign-in)
-- password_hash: SHA-256 of the UTF-8 password as 64 lower-case hex digits,
-- e.g. encode(sha256(convert_to('the password', 'UTF8')), 'hex').
-- The Service role is not stored: service users are marked by is_service_user.
CREATE TABLE users (
    user_name       varchar(100) PRIMARY KEY,
    first_name      varchar(100) NOT NULL DEFAULT '',
    last_name       varchar(100) NOT NULL DEFAULT '',
    password_hash   char(64)     NOT NULL,
    is_service_user boolean      NOT NULL DEFAULT false
);

CREATE TABLE roles (
    name varchar(100) PRIMARY KEY
);

CREATE TABLE user_roles (
    user_name varchar(100) NOT NULL REFERENCES users (user_name) ON DELETE CASCADE,
    role_name varchar(100) NOT NULL REFERENCES roles (name),
    PRIMARY KEY (user_name, role_name)
);

-- The role set; the start-up check requires exactly the role names of the program's Roles resources (except Service).
INSERT INTO roles (name) VALUES ('Administrator'), ('Approver'), ('AssayDeveloper'), ('Operator'), ('SuperUser');

-- Application tables
-- The id of this installation of the program (one row, created on first use).
CREATE TABLE application (
    id uuid PRIMARY KEY
);

-- The licence file chosen on each installation of the program (its application id).
CREATE TABLE license_details (
    application_id    uuid PRIMARY KEY,
    license_file_path text NOT NULL
);

-- The audit trail; context is the name of the AuditTrailContext value, time_stamp is UTC.
CREATE TABLE audit_trail (
    time_stamp     timestamp    NOT NULL,
    application_id uuid         NOT NULL,
    context        varchar(50)  NOT NULL,
    user_name      text         NOT NULL,
    message        text         NOT NULL,
    signed         boolean      NOT NULL
);

-- Plug-ins, assay profiles, cyclers and runs
-- The plug-ins registered for this workstation; the plug-ins folder of the program must hold the same.
CREATE TABLE plugin (
    name    varchar(255) NOT NULL,
    version varchar(50)  NOT NULL,
    PRIMARY KEY (name, version)
);

-- The plug-in an assay profile needs (none: NULL) and the end of its validity (none: NULL).
CREATE TABLE assay_profile (
    expiry_date    timestamp    NULL,
    plugin_name    varchar(255) NULL,
    plugin_version varchar(50)  NULL
);

-- The cyclers of this workstation by position.
CREATE TABLE cycler (
    position      integer      PRIMARY KEY,
    serial_number varchar(50)  NULL,
    name          varchar(255) NULL
);

-- The runs; a run still 'Running' at log-on was left unfinished and is set to 'Interrupted'.
CREATE TABLE run (
    state varchar(20) NOT NULL
);
