#!/bin/bash
# The printer's stand-in: CUPS with a default queue "PDF" (cups-pdf); every printed job lands as
# a PDF in ~/PDF. Starts cupsd if it is not running.
set -e
for i in $(seq 1 20); do
    lpstat -r 2>/dev/null | grep -q "is running" && break
    pgrep -x cupsd >/dev/null || /usr/sbin/cupsd || true
    sleep 0.5
done
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi
lpadmin -d PDF
mkdir -p ~/PDF
