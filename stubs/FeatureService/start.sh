#!/usr/bin/env bash
# Starts the stand-in for the maker's feature service (https://services.bratetro.example/
# FeatureService/1.0/Feature.aspx) on this machine, in the foreground (run as root: port 443,
# /etc/hosts and the trusted certificates):
#  - points services.bratetro.example at 127.0.0.1 in /etc/hosts;
#  - makes the stand-in's own certificate (CN and SAN services.bratetro.example) and has the system
#    trust it; update-ca-certificates syncs Mono's store too (Debian's ca-certificates-mono);
#  - runs feature_service.py, which appends each call to $DIR/records.jsonl (JSON lines).
# DIR is $FEATURE_SERVICE_DIR, or /tmp/winlaunch-feature-service.
set -euo pipefail
HOST=services.bratetro.example
DIR="${FEATURE_SERVICE_DIR:-/tmp/winlaunch-feature-service}"
mkdir -p "$DIR"

grep -qE "^[^#]*[[:space:]]$HOST([[:space:]]|\$)" /etc/hosts || echo "127.0.0.1 $HOST" >> /etc/hosts

# Mono's store names a certificate by its subject's hash, so one sync that swaps the last run's
# certificate for a new one of the same subject deletes both: the old one goes in a sync of its own.
CRT="/usr/local/share/ca-certificates/$HOST.crt"
if [ -e "$CRT" ]; then rm "$CRT"; update-ca-certificates >/dev/null; fi

openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj "/CN=$HOST" \
    -addext "subjectAltName=DNS:$HOST" -keyout "$DIR/key.pem" -out "$DIR/cert.pem" 2>/dev/null
cp "$DIR/cert.pem" "$CRT"
update-ca-certificates >/dev/null

exec python3 "$(dirname "$0")/feature_service.py" --port 443 \
    --cert "$DIR/cert.pem" --key "$DIR/key.pem" --record "$DIR/records.jsonl"
