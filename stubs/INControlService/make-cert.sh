#!/usr/bin/env bash
# Makes the INControl service stand-in's HTTPS certificate (localhost, 127.0.0.1) in certs/ beside this
# script and has this machine trust it, as the phone trusts the real service's. Needs root for the trust.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$here/certs"
if [ ! -f "$here/certs/service.crt" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost" \
    -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" -addext "basicConstraints=critical,CA:TRUE" \
    -keyout "$here/certs/service.key" -out "$here/certs/service.crt" 2>/dev/null
fi
cp "$here/certs/service.crt" /usr/local/share/ca-certificates/torvavex-incontrol-service.crt
update-ca-certificates >/dev/null
echo "trusted $here/certs/service.crt"
