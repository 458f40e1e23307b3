-- The clerks' database, in place of the original SQL Server one; run by psql as postgres.
DROP DATABASE IF EXISTS "Nirou_Ens" WITH (FORCE);
CREATE DATABASE "Nirou_Ens";
\connect "Nirou_Ens"

CREATE TABLE "Clercks" (
    "Personal_Code" integer PRIMARY KEY,
    "Name" text,
    "Family" text,
    "Father_Name" text,
    "Birthday_Date" text,
    "Certificate" text,
    "Melli_Code" bigint NOT NULL,
    "Certificate_Row" text,
    "Gender" text,
    "Marital_Status" text,
    "Military_Service" text,
    "Situation_Military" text,
    "Employ_Date" text,
    "Insurance_Number" text,
    "Employ_State" text,
    "Mobile" bigint NOT NULL,
    "IDPost" integer
);
