#!/usr/bin/env bash
# Installs what the build and the 32-bit host need (as root, safe to run twice):
# the dotnet SDK is on the machine; this adds Mono's class libraries (mono-devel for the facades the
# test runner loads), Xvfb, Debian's
# 32-bit Mono unpacked into .mono32/ (git ignores it), and the cross compiler with its C library headers for stubs/.
set -euo pipefail
cd "$(dirname "$0")/.."
root=$PWD
case "$(dpkg --print-architecture)" in
  arm64) A=armhf; CC=arm-linux-gnueabihf-gcc; CCPKG="gcc-arm-linux-gnueabihf libc6-dev-armhf-cross" ;;
  amd64) A=i386;  CC=i686-linux-gnu-gcc;     CCPKG="gcc-i686-linux-gnu libc6-dev-i386-cross" ;;
  *) echo "setup: no 32-bit host known for $(dpkg --print-architecture)" >&2; exit 1 ;;
esac
M=$root/.mono32
L=/usr/lib/mono/4.5
if [ ! -x "$M/usr/bin/mono-sgen" ] || [ ! -f $L/System.Windows.Forms.dll ] || [ ! -f $L/System.Xml.Linq.dll ] \
   || [ ! -f $L/Facades/System.Runtime.dll ] || ! command -v "$CC" >/dev/null \
   || [ ! -f "/usr/${CC%-gcc}/include/stdio.h" ] || ! command -v xvfb-run >/dev/null; then
  export DEBIAN_FRONTEND=noninteractive
  dpkg --add-architecture "$A"
  apt-get update -qq
  apt-get install -y -qq --no-install-recommends mono-runtime mono-devel libmono-system-windows-forms4.0-cil \
    libmono-system-xml-linq4.0-cil xvfb xauth $CCPKG >/dev/null
  deps=$( (apt-cache depends libgdiplus:$A mono-runtime-sgen:$A mono-runtime-common:$A) \
    | awk '/ Depends:/ {print $2}' | grep -vE '^<|^mono-|^libgdiplus|^binutils' | sed 's/:.*//' | sort -u \
    | sed "s/\$/:$A/")
  apt-get install -y -qq --no-remove libc6:$A libgcc-s1:$A libgssapi-krb5-2:$A zlib1g:$A $deps >/dev/null
  tmp=$(mktemp -d)
  (cd "$tmp" && apt-get download -qq mono-runtime-sgen:$A mono-runtime-common:$A libgdiplus:$A)
  rm -rf "$M"; mkdir -p "$M"
  for d in "$tmp"/*.deb; do dpkg -x "$d" "$M"; done
  rm -rf "$tmp"
fi
sed "s|\$mono_libdir|$M/usr/lib|g" /etc/mono/config > "$M/config"
# The stand-ins: each stubs/NAME.c becomes stubs/build/libNAME.so for the 32-bit host.
mkdir -p stubs/build
for c in stubs/*.c; do
  n=$(basename "$c" .c)
  "$CC" -shared -fPIC -O2 -Wall -o "stubs/build/lib$n.so" "$c"
done
