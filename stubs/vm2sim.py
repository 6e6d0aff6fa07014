#!/usr/bin/env python3
"""Stand-in for the VM2 device: a simulator of its serial protocol on a pseudo-terminal.

The pty is linked as --port (a /dev/ttyUSB<n> name, which Mono's SerialPort.GetPortNames lists).
The 128 KiB internal memory is kept in --memory and the uSD card is the folder --sd. In GUI-mode it
answers every command VM2 GUI sends; with --stream it answers nothing and sends an ">LCD" frame each
time its picture (a bar) moves; --bootloader starts it as if Mode was held at power-up. Firmware
that the bootloader stand-in sends (a line "FLASH <length>", then the bytes) is stored in
--firmware, and the simulator then runs in GUI-mode.
"""
import argparse
import datetime
import os
import shutil
import signal
import sys
import threading
import time
import tty

BLOCK = 512
DUMP = 256 * BLOCK


class Device:
    def __init__(self, args):
        self.args = args
        self.master, slave = os.openpty()
        tty.setraw(slave)
        # The simulator keeps the slave open, so the master stays readable while the program
        # closes the port for the bootloader.
        self.slave = slave
        if os.path.lexists(args.port):
            os.remove(args.port)
        os.symlink(os.ttyname(slave), args.port)
        if not os.path.exists(args.memory):
            with open(args.memory, 'wb') as f:
                f.write(bytes(DUMP))
        self.buffer = b''
        self.mode = 'bootloader' if args.bootloader else 'gui'

    def log(self, text):
        print('vm2sim: ' + text, file=sys.stderr, flush=True)

    def read(self, count):
        while len(self.buffer) < count:
            self.buffer += os.read(self.master, 4096)
        data, self.buffer = self.buffer[:count], self.buffer[count:]
        return data

    def read_until(self, end):
        while end not in self.buffer:
            self.buffer += os.read(self.master, 4096)
        data, _, self.buffer = self.buffer.partition(end)
        return data

    def write(self, data):
        while data:
            data = data[os.write(self.master, data):]

    def line(self, text):
        self.write(text.encode('latin-1') + b'\n')

    def sd_path(self, path):
        # Paths on the card start at its root, '\\'.
        if not path.startswith(b'\\'):
            raise OSError('not a path from the root')
        parts = [p for p in path.decode('latin-1').split('\\') if p]
        if any(p in ('.', '..') or '/' in p for p in parts):
            raise OSError('bad path')
        return os.path.join(self.args.sd, *parts)

    def status(self, action):
        try:
            action()
            self.line('ACK')
        except OSError as err:
            self.log('NACK: %s' % err)
            self.line('NACK')

    def run(self):
        self.log('%s mode on %s' % ('Stream-only' if self.args.stream else self.mode, self.args.port))
        if self.args.stream:
            threading.Thread(target=self.stream, daemon=True).start()
        while True:
            if self.mode == 'bootloader':
                self.flash()
                continue
            if self.read(1) != b'@':
                continue
            self.buffer = b'@' + self.buffer
            # Memory commands have 6 bytes (a block number follows), the others 7.
            command = self.read(6).decode('latin-1')
            if not hasattr(self, 'cmd_' + command[1:]):
                command += self.read(1).decode('latin-1')
            handler = getattr(self, 'cmd_' + command[1:], None)
            if self.args.stream or handler is None:
                # Not a command: skip the '@' and look again from the next byte.
                self.buffer = command[1:].encode('latin-1') + self.buffer
                continue
            self.log(command)
            handler()

    def stream(self):
        x = 0
        while True:
            frame = bytearray()
            for row in range(32):
                for col in range(6):
                    bits = 0
                    for bit in range(8):
                        if x <= col * 8 + bit < x + 8:
                            bits |= 0x80 >> bit
                    frame.append(bits)
            self.write(b'>LCD' + bytes(frame))
            x = (x + 1) % 48
            time.sleep(self.args.frame_interval)

    def flash(self):
        # The bootloader skips what comes before the stand-in's "FLASH <length>" line.
        self.read_until(b'FLASH ')
        size = self.read_until(b'\n').strip()
        if not size.isdigit():
            return
        firmware = self.read(int(size))
        with open(self.args.firmware, 'wb') as f:
            f.write(firmware)
        self.log('bootloader took %d bytes of firmware into %s' % (len(firmware), self.args.firmware))
        self.line('OK')
        self.mode = 'gui'

    def cmd_HAND00(self):
        self.line('ACK')

    def cmd_WRTC00(self):
        s, mi, h, dow, d, mo, y, _, _, last = self.read(10)
        self.log('clock set to %04d-%02d-%02d %02d:%02d:%02d (day %d)' % (y + 1980, mo, d, h, mi, s, dow))
        self.line('ACK' if last == 128 else 'NACK')

    def cmd_INFO00(self):
        self.line('VM2 %s %s %s' % (self.args.hw, self.args.fw, self.args.id))

    def cmd_WMEM1(self):
        block = self.read(1)[0]
        data = self.read(BLOCK)
        checksum = 0
        for byte in data:
            checksum ^= byte
        if checksum != self.read(1)[0]:
            self.line('NACK')
            return
        with open(self.args.memory, 'r+b') as f:
            f.seek(block * BLOCK)
            f.write(data)
        self.line('ACK')

    def cmd_RMEM1(self):
        block = self.read(1)[0]
        with open(self.args.memory, 'rb') as f:
            f.seek(block * BLOCK)
            self.write(f.read(BLOCK))

    def cmd_RSET00(self):
        pass

    def cmd_REST00(self):
        self.line('Bootloader')
        self.mode = 'bootloader'

    def sd_command(self):
        """Answers an @SD command: False when there is no card."""
        if self.args.no_sd:
            self.line('NOSD')
            return False
        self.line('ACK')
        return True

    def cmd_SDEXPL(self):
        if not self.sd_command():
            return
        try:
            folder = self.sd_path(self.read_until(b'\r'))
            names = sorted(os.listdir(folder))
        except OSError:
            self.line('NACK')
            return
        self.line('>START_DIR')
        for name in names:
            full = os.path.join(folder, name)
            date = datetime.datetime.fromtimestamp(os.path.getmtime(full)).strftime('%Y-%m-%d %H:%M')
            if os.path.isdir(full):
                self.line('%s|0|%s|1' % (name, date))
            else:
                self.line('%s|%d|%s|0' % (name, os.path.getsize(full), date))
        self.line('>END_DIR')

    def cmd_SDRENM(self):
        if self.sd_command():
            old, new = self.read_until(b'\r'), self.read_until(b'\r')
            self.status(lambda: os.rename(self.sd_path(old), self.sd_path(new)))

    def cmd_SDFCPY(self):
        if self.sd_command():
            source, target = self.read_until(b'\r'), self.read_until(b'\r')
            self.status(lambda: shutil.copyfile(self.sd_path(source), self.sd_path(target)))

    def cmd_SDDCRT(self):
        if self.sd_command():
            path = self.read_until(b'\r')
            self.status(lambda: os.mkdir(self.sd_path(path)))

    def cmd_SDFDEL(self):
        if self.sd_command():
            path = self.read_until(b'\r')
            self.status(lambda: os.remove(self.sd_path(path)))

    def cmd_SDDDEL(self):
        if self.sd_command():
            path = self.read_until(b'\r')
            self.status(lambda: shutil.rmtree(self.sd_path(path)))

    def cmd_SDFLRD(self):
        if not self.sd_command():
            return
        try:
            with open(self.sd_path(self.read_until(b'\r')), 'rb') as f:
                data = f.read(DUMP)
            self.write(data.ljust(DUMP, b'\0'))
            self.line('ACK')
        except OSError:
            self.write(bytes(DUMP))
            self.line('NACK')

    def cmd_SDFLWR(self):
        if not self.sd_command():
            return
        path = self.read_until(b'\r')
        self.line('>START')
        data = b''
        for _ in range(256):
            data += self.read(BLOCK)
            self.line('>NXTBLK')

        def store():
            with open(self.sd_path(path), 'wb') as f:
                f.write(data)
        self.status(store)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--port', default='/dev/ttyUSB5', help='link made to the pty')
    parser.add_argument('--memory', default='vm2-memory.bin', help='file that holds the 128 KiB memory')
    parser.add_argument('--sd', default='vm2-sd', help='folder that is the uSD card')
    parser.add_argument('--firmware', default='vm2-firmware.vm2fw', help='where flashed firmware is stored')
    parser.add_argument('--hw', default='1.0', help='HW revision')
    parser.add_argument('--fw', default='1.2', help='FW version')
    parser.add_argument('--id', default='0A1B2C3D', help='Device ID')
    parser.add_argument('--stream', action='store_true', help='Stream-only mode')
    parser.add_argument('--frame-interval', type=float, default=6.0,
                        help='seconds between LCD frames; above 5, so the 5 s ReadTimeout of a handshake ends')
    parser.add_argument('--bootloader', action='store_true', help='start in the bootloader')
    parser.add_argument('--no-sd', action='store_true', help='no uSD card inserted')
    args = parser.parse_args()
    os.makedirs(args.sd, exist_ok=True)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    device = Device(args)
    try:
        device.run()
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(args.port)


if __name__ == '__main__':
    main()
