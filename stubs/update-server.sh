#!/usr/bin/env bash
# Stand-in for the update server ftp.sohomyno.example, which アップデートを確認 asks for version.txt.
# Serves the folder it is given (default /tmp/sohomyno-ftp) with Debian's python3-pyftpdlib on
# 127.0.0.1:21, for MainForm's FTP_USER_ID and FTP_PASSWORD, and points ftp.sohomyno.example at
# 127.0.0.1 in /etc/hosts. The version file, written by the run or the test, is
# <folder>/httpdocs/software/sohomyno/download/version.txt: its second line is the newest version.
# With a command after the folder, it serves while that command runs, then stops, and exits as the command did.
set -e
root=${1:-/tmp/sohomyno-ftp}
mkdir -p "$root/httpdocs/software/sohomyno/download"
grep -q "ftp\.sohomyno\.example" /etc/hosts || echo "127.0.0.1 ftp.sohomyno.example" >> /etc/hosts
server=(/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21 -d "$root" -u "<FTP_USER_ID>" -P "<FTP_PASSWORD>")
[ $# -gt 1 ] || exec "${server[@]}"
"${server[@]}" &
trap "kill $!" EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/21) 2>/dev/null && break || sleep 0.2; done
shift
"$@"
