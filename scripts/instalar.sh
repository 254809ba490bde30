#!/usr/bin/env bash
# Installs what the build and the run need and this machine may lack (Mono from Debian).
set -euo pipefail
if ! command -v mono >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete >/dev/null
fi
