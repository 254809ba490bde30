#!/usr/bin/env bash
# Installs what the build and the run need and this machine may lack (Mono from Debian), and the printer the
# report printing expects (BLL.RPT.Imprimir reads the default printer's paper sizes): CUPS with a PDF print queue.
set -euo pipefail
if ! command -v mono >/dev/null 2>&1 || ! command -v cupsd >/dev/null 2>&1 || [ ! -e /usr/lib/cups/backend/cups-pdf ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete cups printer-driver-cups-pdf >/dev/null
fi
lpstat -r 2>/dev/null | grep -q 'is running' || service cups start >/dev/null 2>&1 || cupsd
for i in $(seq 1 30); do lpstat -r 2>/dev/null | grep -q 'is running' && break; sleep 1; done
if ! lpstat -d 2>/dev/null | grep -q ': PDF'; then
  lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
  lpadmin -d PDF
fi
