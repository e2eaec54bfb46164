#!/bin/sh
# Stand-in for the publisher's update server: serves appvers.html, the version page that the
# start-up check (NorverelVersions) reads, from this folder on this machine only.
# Usage: stubs/update-server.sh [port]   (default 8765; the page is http://127.0.0.1:PORT/appvers.html)
exec python3 -m http.server "${1:-8765}" --bind 127.0.0.1 --directory "$(dirname "$0")"
