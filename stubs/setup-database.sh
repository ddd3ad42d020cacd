#!/usr/bin/env bash
# Starts the local PostgreSQL server and creates the role and database that the service
# stand-in's shipped state names (see odbc.ini). Safe to run twice.
set -e
service postgresql start
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'conwin'\"" | grep -q 1 \
  || su postgres -c "psql -c \"CREATE ROLE conwin LOGIN PASSWORD 'conwin'\""
su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = 'conwin'\"" | grep -q 1 \
  || su postgres -c "createdb -O conwin conwin"
