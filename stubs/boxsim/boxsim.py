#!/usr/bin/env python3
"""替身：多路振弦测量盒子（一个设备）。在伪终端上应答程序的 Modbus RTU 读保持寄存器请求（功能码 0x03）。

用法：boxsim.py [串口路径，默认 /dev/ttyUSB0] [--addr 100] [--silent 3,4] [--shift HZ] [--seconds N]
- 串口路径是指向伪终端的链接，Mono 的 SerialPort.GetPortNames 会列出 /dev/ttyUSB*。
- 通道号 = 起始寄存器 / 12。读 12 个寄存器时按组首布局应答（频率x10、类型/K值、4 字节序列号、温度、A、B、C
  为大端浮点）；读 1 个寄存器时只应答频率x10。CRC 低字节在前。
- 各通道的数值由 channel_values 的规则给出：偶数通道为 K 值型（序列号首字节 40），奇数通道为 ABC 型（45）。
- 每收到一个有效请求输出一行 "boxsim: channel N, M registers"。
- --silent 列出不应答的通道（从 1 起数），--shift 给所有频率加上偏移（模拟测点变化），
  --seconds 到时自行退出（0 表示一直运行）。
"""
import argparse, os, pty, select, signal, struct, sys, time, tty


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def channel_values(ch, shift=0.0):
    """通道 ch（从 0 起）的测量值：频率、类型/K 字、序列号 4 字节、温度、A、B、C。"""
    freq = 1000.0 + 100.0 * ch + 0.5 + shift
    sn = 1000 + ch
    serial = [40 if ch % 2 == 0 else 45, sn & 0xFF, sn >> 8, ch % 10]
    if ch % 2 == 0:
        word = (123 + ch) << 3 | 2          # K = (123+ch)/1000，单位类型 2（KN）
        a = b = c = 0.0
    else:
        word = 5                            # 单位类型 5（mm）
        a, b, c = 0.001 * ch, 0.5, 1.25
    return freq, word, serial, 20.5 + ch, a, b, c


def answer(req, addr, silent, shift):
    if len(req) != 8 or req[0] != addr or req[1] != 0x03:
        return None
    if crc16(req[:6]) != req[6] | req[7] << 8:
        return None
    start, count = struct.unpack(">HH", req[2:6])
    ch = start // 12
    print("boxsim: channel %d, %d registers" % (ch + 1, count), flush=True)
    if ch + 1 in silent:
        return None
    freq, word, serial, temp, a, b, c = channel_values(ch, shift)
    data = struct.pack(">H", int(round(freq * 10)))
    if count == 12:
        data += struct.pack(">H", word) + bytes(serial) + struct.pack(">ffff", temp, a, b, c)
    body = bytes([addr, 0x03, len(data)]) + data
    crc = crc16(body)
    return body + bytes([crc & 0xFF, crc >> 8])


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("port", nargs="?", default="/dev/ttyUSB0")
    ap.add_argument("--addr", type=int, default=100)
    ap.add_argument("--silent", default="")
    ap.add_argument("--shift", type=float, default=0)
    ap.add_argument("--seconds", type=float, default=0)
    args = ap.parse_args()
    silent = {int(s) for s in args.silent.split(",") if s}

    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))   # 结束时删除链接
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)
    print("boxsim: %s -> %s, address %d" % (args.port, os.ttyname(slave), args.addr), flush=True)
    end = time.time() + args.seconds if args.seconds > 0 else None
    buf = b""
    try:
        while end is None or time.time() < end:
            if not select.select([master], [], [], 0.2)[0]:
                buf = b""                   # 帧间静默：丢弃不完整的数据
                continue
            buf += os.read(master, 256)
            while len(buf) >= 8:
                resp = answer(buf[:8], args.addr, silent, args.shift)
                if resp is None and (buf[0] != args.addr or buf[1] != 0x03):
                    buf = buf[1:]
                    continue
                buf = buf[8:]
                if resp:
                    time.sleep(0.03)        # 设备的处理与发送时间
                    os.write(master, resp)
    except KeyboardInterrupt:
        pass
    finally:
        if os.path.lexists(args.port):
            os.remove(args.port)


if __name__ == "__main__":
    main()
