#!/bin/bash
# 启动替身：商店网络数据服务的替身 DataServer（127.0.0.1:8765，/DataService.aspx）和真正的 FTP 服务器
# pyftpdlib（127.0.0.1:2121，账号 lorlanor/lorlanor，根目录为新建的 $RUN/ftp）。已在运行时什么也不做。
HERE=$(cd "$(dirname "$0")" && pwd)
RUN=${LORLANOR_RUN:-/tmp/lorlanor-stubs}
alive() { [ -f "$RUN/$1.pid" ] && kill -0 "$(cat "$RUN/$1.pid")" 2>/dev/null; }
up() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null; }
if alive dataserver && alive ftp; then echo "stand-ins already running (run folder $RUN)"; exit 0; fi
bash "$HERE/stop.sh" >/dev/null
if up 8765 || up 2121; then echo "port 8765 or 2121 is taken by another process" >&2; exit 1; fi
mkdir -p "$RUN"
EXE="$HERE/DataServer/bin/DataServer.exe"
if [ ! -f "$EXE" ] || [ -n "$(find "$HERE/DataServer" -maxdepth 1 -type f -newer "$EXE")" ]; then
    dotnet build "$HERE/DataServer/DataServer.csproj" -o "$HERE/DataServer/bin" -nologo -v q >"$RUN/build.log" 2>&1 \
        || { cat "$RUN/build.log"; exit 1; }
    touch "$EXE"
fi
rm -rf "$RUN/ftp" && mkdir "$RUN/ftp"
setsid mono "$EXE" 8765 "$RUN/data.db" </dev/null >"$RUN/dataserver.log" 2>&1 &
echo $! >"$RUN/dataserver.pid"
setsid /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -d "$RUN/ftp" -u lorlanor -P lorlanor \
    </dev/null >"$RUN/ftp.log" 2>&1 &
echo $! >"$RUN/ftp.pid"
for i in $(seq 60); do
    if up 8765 && up 2121; then
        echo "data service http://127.0.0.1:8765/DataService.aspx (log $RUN/dataserver.log, db $RUN/data.db)"
        echo "ftp ftp://lorlanor:lorlanor@127.0.0.1:2121 (root $RUN/ftp, log $RUN/ftp.log)"
        exit 0
    fi
    sleep 0.5
done
echo "stand-ins did not start, see $RUN/dataserver.log and $RUN/ftp.log" >&2
bash "$HERE/stop.sh" >/dev/null
exit 1
