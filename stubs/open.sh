#!/bin/sh
# Stand-in for the video player and the PDF reader that the system would open a file with: it
# reports the file it was asked to open, on standard output and as a line of $TMPDIR/opened.log.
echo "open: $1"
echo "$1" >> "${TMPDIR:-/tmp}/opened.log"
