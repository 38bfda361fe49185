#!/usr/bin/env bash
# Stand-in for plugging a PSP memory stick in. Mono reports "/" as the only drive here, so the
# PSP's folders PSP, MP_ROOT, MUSIC and VIDEO are made there. "psp.sh in" makes those that are
# missing and notes them; "psp.sh out" removes just those, with what they hold.
set -eu
made=/tmp/psp-stand-in
case "${1:-}" in
  in) for folder in /PSP /MP_ROOT /MUSIC /VIDEO; do
        [ -e "$folder" ] || { mkdir "$folder" && echo "$folder" >> "$made"; }
      done ;;
  out) if [ -f "$made" ]; then xargs rm -rf < "$made"; rm "$made"; fi ;;
  *) echo "usage: $0 in|out" >&2; exit 2 ;;
esac
