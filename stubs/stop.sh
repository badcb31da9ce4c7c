#!/bin/bash
# 停止 start.sh 启动的替身（商店网络数据服务的替身 DataServer 和 FTP 服务器），按保存的进程号结束。
RUN=${LORLANOR_RUN:-/tmp/lorlanor-stubs}
for name in dataserver ftp; do
    if [ -f "$RUN/$name.pid" ]; then
        pid=$(cat "$RUN/$name.pid")
        kill "$pid" 2>/dev/null && for i in $(seq 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.25; done
        rm -f "$RUN/$name.pid"
        echo "stopped $name"
    fi
done
