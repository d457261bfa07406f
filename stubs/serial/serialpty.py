#!/usr/bin/env python3
"""Stands in for the serial link of a device (rev chamber controller, attenuator): a pseudo-terminal
linked under a port name (e.g. /dev/ttyUSB90, which SerialPort.GetPortNames() lists), and the
LD_PRELOAD shim ptyioctl.so that lets Mono's SerialPort open a pty.
Run alone, it builds the shim (gcc, on first use) and prints its path:
    LD_PRELOAD=$(python3 stubs/serial/serialpty.py) xvfb-run -a mono IOLMasterTool.exe"""
import os, pty, signal, subprocess, sys, tty

HERE = os.path.dirname(os.path.abspath(__file__))


def shim():
    """Builds ptyioctl.so beside its source when missing or older than it; returns its path."""
    src, so = os.path.join(HERE, "ptyioctl.c"), os.path.join(HERE, "ptyioctl.so")
    if not os.path.exists(so) or os.path.getmtime(so) < os.path.getmtime(src):
        tmp = "%s.%d" % (so, os.getpid())
        subprocess.run(["gcc", "-shared", "-fPIC", "-o", tmp, src, "-ldl"], check=True)
        os.replace(tmp, so)
    return so


def serve(link, answer):
    """Opens a pty, links its device as `link` and passes every byte block the program writes to
    answer(data), writing back what it returns. The link is removed on SIGTERM/SIGINT."""
    master, slave = pty.openpty()
    tty.setraw(slave)  # no echo, no CR/LF mapping until the program sets its own mode
    if os.path.islink(link):
        os.unlink(link)
    os.symlink(os.ttyname(slave), link)

    def stop(*_):
        os.unlink(link)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("%s linked as %s" % (os.ttyname(slave), link), flush=True)
    while True:
        reply = answer(os.read(master, 256))
        if reply:
            os.write(master, reply)


if __name__ == "__main__":
    print(shim())
