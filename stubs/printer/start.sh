#!/bin/sh
# Stands in for the printer: starts CUPS (unless it runs) with the cups-pdf queue PDF as the default.
# A printout lands as a PDF file in PDF/ in the home folder of the user who prints.
if ! lpstat -r 2>/dev/null | grep -q "scheduler is running"; then
	cupsd
	for i in $(seq 1 20); do lpstat -r 2>/dev/null | grep -q "scheduler is running" && break; sleep 0.5; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
	lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
	lpadmin -d PDF
fi
